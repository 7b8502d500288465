using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperDictationPage : ContentPageBase<SuperDictationViewModel>
    {
        public SuperDictationPage()
        {
            InitializeComponent();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += _vm_PropertyChanged;
            }
        }

        /// <summary>
        /// The view model builds each word's view and hooks its load event; the page runs Init,
        /// which raises that event, and then shows the view.
        /// </summary>
        private void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentTitleView) && ViewModel != null)
            {
                ViewModel.CurrentTitleView?.Init();
                _titleView.Content = ViewModel.CurrentTitleView;
            }
        }

        private void Grid_SizeChanged(object sender, System.EventArgs e)
        {
            // Zero sizes come from layout passes before the grid is measured.
            if (ViewModel != null && _titleArea.Width > 0 && _titleArea.Height > 0)
            {
                ViewModel.VisualHeight = _titleArea.Height;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // ClosedCommand stops the audio before closing; true keeps the page from a second pop.
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
