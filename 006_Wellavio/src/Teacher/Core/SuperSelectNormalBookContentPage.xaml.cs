/*
 * Popup page typed to its view model, with its presentation options set through the attribute
 * above the class.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class SuperSelectNormalBookContentPage : PopupPageBase<SuperSelectNormalBookContentViewModel>
    {
        public SuperSelectNormalBookContentPage()
        {
            // Builds the XAML-declared layout; named controls exist only after this call.
            InitializeComponent();
        }
    }
}
