using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperMistakeDetailPage : ContentPageBase<SuperMistakeDetailViewModel>
    {
        public SuperMistakeDetailPage()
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
        /// The view model only builds the question view; the page builds its content with Init
        /// and then shows it.
        /// </summary>
        private void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentTitleView) && ViewModel != null)
            {
                ViewModel.CurrentTitleView?.Init();
                _titleView.Content = ViewModel.CurrentTitleView;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // ClosedCommand also stops the audio, so back is routed through it.
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
