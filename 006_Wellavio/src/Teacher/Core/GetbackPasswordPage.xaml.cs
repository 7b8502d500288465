/*
 * A Xamarin.Forms page for GetbackPasswordViewModel, shown inside a navigation page, that sends
 * the hardware back button to the view model's BackCommand.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;
using MvvmCross.Forms.Presenters.Attributes;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class GetbackPasswordPage : ContentPageBase<GetbackPasswordViewModel>
    {
        public GetbackPasswordPage ()
		{
			InitializeComponent ();
		}

        protected override bool OnBackButtonPressed()
        {
            // With no view model attached, the default back behaviour applies.
            if (ViewModel != null)
            {
                ViewModel.BackCommand.Execute(null);
                // Returning true marks the press as handled, so Xamarin.Forms does not pop the
                // page itself.
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }
    }
}
