/*
 * Returns the text of the first scanned code, or null when the user goes back. _isLoading makes
 * sure the page closes only once, ignoring scan results that arrive after the first one or after
 * Back.
 */
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using System.Windows.Input;
using ZXing;

namespace Wellavio.Teacher.Core
{
    public class CodeScanViewModel : NavigateViewModelResultBase<string>
    {
        public CodeScanViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        private bool _isLoading;

        public ICommand BackCommand => new FreshAwaitCommand(async (a, b) =>
        {
            _isLoading = true;
            await Close(null);
            b.SetResult(true);
        });


        public ICommand ScanResultCommand => new Command<Result>(result =>
         {
             if (_isLoading)
                 return;
             _isLoading = true;
             // The close with the scanned text is posted to the main thread.
             Device.BeginInvokeOnMainThread(async () => await Close(result.Text));
         });
    }
}
