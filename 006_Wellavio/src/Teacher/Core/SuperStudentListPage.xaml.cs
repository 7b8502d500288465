/*
 * Shows the super student list view model in a popup wrapped in a navigation page, and sends the
 * back button to that view model's close command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#nullable disable
namespace Wellavio.Teacher.Core
{
    using Wellavio.Shared.Core;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperStudentListPage : PopupPageBase<SuperStudentListViewModel>
    {
        public SuperStudentListPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true after ClosedCommand suppresses default back handling, so the view
            // model closes the popup; before a view model is bound, the base behaviour applies.
            if (this.ViewModel != null)
            {
                this.ViewModel.ClosedCommand.Execute(null);
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
