/*
 * Declares a Xamarin.Forms page bound to SuperClassesListViewModel, which MvvmCross presents
 * wrapped in a navigation page.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.XForms.ProgressBar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassesListPage : ContentPageBase<SuperClassesListViewModel>
    {
        public SuperClassesListPage()
        {
            // Builds the controls declared in the page's XAML; named control fields stay null
            // until this runs.
            InitializeComponent();
        }
    }
}
