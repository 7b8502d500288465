/*
 * Builds the page bound to SuperTodayHomeworkViewModel, which MvvmCross presents inside a
 * navigation page.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel>
    {
        public SuperTodayHomeworkPage()
        {
            // Loads the page's XAML, without which its declared controls are never created.
            InitializeComponent();
        }
    }
}
