/*
 * Extends MvxViewModel with UI helpers. One shows an action sheet through Acr.UserDialogs and
 * resolves to the text of the chosen button. The other sends a MessagingCenter message named
 * messageName, with this view model as the sender and args as the payload.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MvvmCross.ViewModels;
using Plugin.Toast;
using Xamarin.Forms;

namespace Wellavio.Shared.Core
{
    public class ViewModelBase : MvxViewModel
    {
        //out
        protected void OutputDebugInfo(string msg, [CallerMemberName]string callerName = "")
        {
        }
        
        //ui str
        public Task<string> DisplayActionSheet(string title, string cancel, string destructive, params string[] buttons)
        {
            return UserDialogs.Instance.ActionSheetAsync(title, cancel, destructive, null,  buttons);
        }
        
        public void SendInternalMessage<TArgs>(string messageName, TArgs args)
        {
            MessagingCenter.Send(this, messageName, args);
        }
    }
}
