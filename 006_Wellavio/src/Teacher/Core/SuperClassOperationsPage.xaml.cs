using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassOperationsPage : ContentPageBase<SuperClassOperationsViewModel>
    {
        public SuperClassOperationsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ClosedCommand also clears the student marks and drops the list hook, so back goes
        /// through it too.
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
