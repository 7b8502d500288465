/*
 * Popup page code-behind that turns the back button into the view model's close command and moves
 * focus on from the card number entry.
 */
using System;

namespace Wellavio.Teacher.Core
{
    [Shared.Core.MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class AddStudentPage
    {
        public AddStudentPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the press as handled, so default back navigation does not
                // also run.
                return true;
            }
            else
            {
                return base.OnBackButtonPressed();
            }

        }

        private void CardNumber_Completed(object sender, EventArgs e)
        {
            _cardPass.Focus();

            if (!string.IsNullOrEmpty(_cardPass.Text))
            {
                // Stretches the selection across the whole existing pass text.
                _cardPass.SelectionLength = _cardPass.Text.Length;
            }
        }
    }
}
