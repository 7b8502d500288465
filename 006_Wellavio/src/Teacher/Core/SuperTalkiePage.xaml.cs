/*
 * Hosts the SuperTalkie screen in a navigation page and ties it to its view model. Once the view
 * model is set, the page listens for its property changes and scrolls the list to centre the item
 * given by SelectedIndex, with animation. The back button removes that listener and runs the view
 * model's close command instead of the normal back navigation.
 */
using System.ComponentModel;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperTalkiePage : ContentPageBase<SuperTalkieViewModel>
    {
        public SuperTalkiePage()
        {
            InitializeComponent();
            var backGrid = this._grid;
            // Adds the larger of the two safe margins to the grid's height; for example, margins
            // of 20 and 34 add 34.
            backGrid.HeightRequest += System.Math.Max(Shared.CommonConstant.SafeLeftMargin, Shared.CommonConstant.SafeRightMargin);
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // Removing the handler here undoes the subscription made in OnViewModelSet.
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the default navigation is
                // skipped.
                return true;
            }
            return base.OnBackButtonPressed();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null SelectedIndex, such as a cleared selection, leaves the list where it is.
            if (e.PropertyName == nameof(ViewModel.SelectedIndex) && ViewModel.SelectedIndex != null)
            {
                _indexList.ScrollTo(ViewModel.SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            }
        }
    }
}
