/*
 * Shows a popup list of teacher entries that the user can narrow by typed text, and sends the
 * hardware back button to the view model's close command. Pressing Completed in the entry installs
 * a case-insensitive filter over name, username and class name.
 */
using FFImageLoading.Forms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Page to transfer students.
    /// </summary>
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class TransferStudentPage : PopupPageBase<TransferStudentViewModel>
    {
        public TransferStudentPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a view model present, back press runs ClosedCommand and returns true so the
        /// platform does not also handle it; otherwise default handling applies.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel is null)
            {
                return base.OnBackButtonPressed();
            }
            ViewModel.ClosedCommand.Execute(null);
            return true;
        }

        void CustomEntry_Completed(object sender, System.EventArgs e)
        {
            if (_listview.DataSource != null)
            {
                // The predicate is reassigned on every completion, and RefreshFilter re-evaluates
                // all items against the current text.
                _listview.DataSource.Filter = FilterContacts;
                _listview.DataSource.RefreshFilter();
            }
        }

        bool FilterContacts(object obj)
        {
            // Missing or empty text matches every item, so clearing the entry and completing
            // restores the full list.
            if (_entry is null || string.IsNullOrEmpty(_entry.Text))
            {
                return true;
            }

            string val = _entry.Text.ToLower();
            // Lowercased substring test, so typing "ath" matches class name "Math"; items that are
            // not TeacherList are hidden.
            if (obj is TeacherList cla && (cla.TeacherInformation.Name.ToLower().Contains(val) || cla.TeacherInformation.UserName.ToLower().Contains(val) || cla.ClassName.ToLower().Contains(val)))
            {
                return true;
            }

            return false;
        }
    }
}
