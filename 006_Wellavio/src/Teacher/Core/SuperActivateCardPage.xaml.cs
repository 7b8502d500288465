/*
 * Popup page whose back button is handed to the view model's cancel command, and where completing
 * the card number entry moves focus to the password field.
 */
using System;
using Wellavio.Shared.Core;
using Rg.Plugins.Popup.Pages;



namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 超级模式-激活卡片
    /// </summary>
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperActivateCardPage : PopupPageBase<SuperActivateCardViewModel>
    {
        public SuperActivateCardPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled; with no view model, the base
            // behaviour applies.
            if (this.ViewModel != null)
            {
                this.ViewModel.CancelCommand.Execute(null);
                return true;
            }

            return base.OnBackButtonPressed();
        }

        private void CardNumber_Completed(object sender, EventArgs e)
        {
            _cardPass.Focus();

            // Skipped when the password field is empty or null; otherwise the selection length is
            // set to the full text length.
            if (!string.IsNullOrEmpty(_cardPass.Text))
            {
                _cardPass.SelectionLength = _cardPass.Text.Length;
            }
        }
    }
}
