/*
 * Code-behind for a page bound to SuperClassInfoViewModel, presented wrapped in a navigation page;
 * the constructor only loads its XAML layout.
 */
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassInfoPage : Shared.Core.ContentPageBase<SuperClassInfoViewModel>
    {
        public SuperClassInfoPage()
        {
            // Builds the XAML-declared elements; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
