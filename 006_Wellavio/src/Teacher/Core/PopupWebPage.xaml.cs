/*
 * Shows a web view in a popup, unloading the web view when the view model closes and routing back
 * presses to its close command.
 */
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true, Animated = false)]
    public partial class PopupWebPage : PopupPageBase<PopupWebViewModel> {
        public PopupWebPage () {
            InitializeComponent ();
        }

        protected override void OnViewModelSet () {
            base.OnViewModelSet ();

            if (ViewModel != null)
                ViewModel.Closing = () => {
                    // Clearing Closing first lets this handler run only once through the property
                    // before the web view unloads.
                    ViewModel.Closing = null;
                    _webView.RaiseUnloading ();
                };
        }

        protected override bool OnBackButtonPressed () {
            if (ViewModel != null) {
                ViewModel.ClosedCommand.Execute (null);
                // Returning true marks the press handled, so the command decides how the popup
                // closes.
                return true;
            }

            return base.OnBackButtonPressed ();
        }
    }
}
