/*
 * A settings page bound to SuperSettingViewModel, shown inside a navigation page, that sends the
 * hardware back button to the view model's back command.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperSettingPage : ContentPageBase<SuperSettingViewModel>
    {
        public SuperSettingPage()
        {
            this.InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true after running BackCommand stops the default back navigation; without
            // a view model, the base behaviour applies.
            if (ViewModel != null)
            {
                ViewModel.BackCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
