using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperDeleteClassPage : ContentPageBase<SuperDeleteClassViewModel>
    {
        public SuperDeleteClassPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ClosedCommand clears the marks on the caller's classes, so back goes through it too.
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
