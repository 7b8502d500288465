using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class CdPlayPage : AudioPlayPage<CdPlayViewModel>
    {
        public CdPlayPage()
        {
            InitializeComponent();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                ViewModel.IndexChanged += _vm_IndexChanged;
            }
        }

        /// <summary>
        /// Keeps the unit strip on the unit now playing, also when the player moves on by itself.
        /// </summary>
        private void _vm_IndexChanged(int index)
        {
            Device.BeginInvokeOnMainThread(() => _unitList.ScrollToRowIndex(index, false));
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // ClosedCommand stops the player before closing, so back is handled here.
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
