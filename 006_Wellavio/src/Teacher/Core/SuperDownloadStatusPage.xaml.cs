using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperDownloadStatusPage : PopupPageBase<SuperDownloadStatusViewModel>
    {
        public SuperDownloadStatusPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Back closes through ClosedCommand like the cancel button; the download goes on.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
