/*
 * Popup page for SuperSelectOtherBookContentViewModel, shown by MvvmCross wrapped in a navigation
 * page and kept in navigation history.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class SuperSelectOtherBookContentPage : PopupPageBase<SuperSelectOtherBookContentViewModel>
    {
        public SuperSelectOtherBookContentPage()
        {
            // Builds the controls declared in this page's XAML.
            InitializeComponent();
        }
    }
}
