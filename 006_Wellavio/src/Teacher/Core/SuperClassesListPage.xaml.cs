/*
 * Presents the super classes list inside a navigation page and exposes a height that bindings can
 * read, set from the screen width. A hardware back press goes to the view model's close command
 * instead of default navigation.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassesListPage : ContentPageBase<SuperClassesListViewModel>
    {
        double shapeViewHeight;
        public double ShapeViewHeight
        {
            get
            {
                return shapeViewHeight;
            }
            set
            {
                // Equal values return early, so bindings are not notified again.
                if (shapeViewHeight == value)
                    return;

                shapeViewHeight = value;
                OnPropertyChanged(nameof(ShapeViewHeight));
            }
        }

        public SuperClassesListPage()
        {
            InitializeComponent();
            // One seventh of the screen width, e.g. 350 gives 50.
            ShapeViewHeight = CommonConstant.ScreenWidth / 7d;
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
        } 
        protected override bool OnBackButtonPressed()
        {
            if(ViewModel!=null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press handled, so the base back navigation does not
                // also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
