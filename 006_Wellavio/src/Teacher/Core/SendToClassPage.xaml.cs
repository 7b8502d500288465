/*
 * Page code-behind that builds its compiled XAML view and passes back-button presses to the bound
 * view model's ClosedCommand.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SendToClassPage
    {
        public SendToClassPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if(ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);

                // Returning true marks the press as handled, so the default back navigation is
                // skipped. Without a view model, the default runs instead.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
