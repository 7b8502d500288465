/*
 * Code-behind for the teacher login page: finishing the username entry moves focus to the password
 * entry and selects the text already there.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Syncfusion.XForms.PopupLayout;
using Syncfusion.XForms.Buttons;
using Syncfusion.SfPicker.XForms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = true)]
    public partial class LoginPage : ContentPageBase<LoginViewModel>
    {
        public LoginPage()
        {
            InitializeComponent();
        }
        void Username_Completed(Object sender, EventArgs e)
        {
            _passBox.Focus();
            // Skipped when the password text is null or empty, since there is nothing to select.
            if (!String.IsNullOrEmpty(_passBox.Text)) _passBox.SelectionLength = _passBox.Text.Length;

        }
    }
}
