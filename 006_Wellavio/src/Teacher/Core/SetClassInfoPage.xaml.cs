/*
 * Popup page that routes the hardware back button to its view model's close command, or to default
 * handling when no view model is bound.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetClassInfoPage : PopupPageBase<SetClassInfoViewModel>
    {
        public SetClassInfoPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the base navigation does not
                // also act on it.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
