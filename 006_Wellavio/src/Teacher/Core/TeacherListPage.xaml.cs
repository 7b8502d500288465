/*
 * Page for a teacher list bound to its view model: it shifts the main layout below the safe top
 * margin, blocks swiping on the last list item, and sends the back button to the view model's
 * close command.
 */
using FFImageLoading.Transformations;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class TeacherListPage : ContentPageBase<TeacherListViewModel>
    {
        public TeacherListPage()
        {
            InitializeComponent();
            // Set after InitializeComponent, since `_main` only exists once the XAML is loaded.
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);
        }

        private void SfListView_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {          
            // With 3 teachers, index 2 is last, so its swipe is cancelled.
            if (e.ItemIndex == ViewModel.TeacherInfos.Count - 1)
                e.Cancel = true;
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the default back navigation
                // is skipped.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
