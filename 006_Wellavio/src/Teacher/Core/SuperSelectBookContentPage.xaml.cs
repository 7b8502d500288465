/*
 * Popup page for SuperSelectBookContentViewModel; its presentation attribute asks for a
 * navigation-page wrapper and keeps history.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class SuperSelectBookContentPage : PopupPageBase<SuperSelectBookContentViewModel>
    {
        public SuperSelectBookContentPage()
        {
            // Builds the page from its XAML, compiled at build time, so the controls it declares
            // exist only after this call.
            InitializeComponent();
        }
    }
}
