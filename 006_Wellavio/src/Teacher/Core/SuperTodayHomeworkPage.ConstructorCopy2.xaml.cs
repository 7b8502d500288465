/*
 * Declares the page for SuperTodayHomeworkViewModel, which MvvmCross shows wrapped in a navigation
 * page; its constructor only builds the layout defined in XAML.
 */
using MvvmCross;
using MvvmCross.Forms.Presenters;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared.Core;
using Syncfusion.DataSource.Extensions;
using Syncfusion.SfListView.XForms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel>
    {
        public SuperTodayHomeworkPage()
        {
            // This builds the controls declared in the matching XAML; named elements stay null
            // until it runs, so any code using them must follow this call.
            InitializeComponent();

        }
    }
}
