/*
 * Phone variant of the e-book view model; it adds nothing and passes the navigation service to
 * EBookViewModel.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public class EBookPhoneViewModel : EBookViewModel
    {
        public EBookPhoneViewModel(IMvxNavigationService service) : base(service)
        {

        }
    }
}
