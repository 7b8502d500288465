/*
 * Shows a searchable list of teacher entries: completing the search entry sets a filter on the
 * list's data source and reapplies it, matching the text case-insensitively against name, user
 * name and course name. Back presses go to the view model's close command when one exists.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using Syncfusion.SfListView.XForms;
using Wellavio.Shared;
using Wellavio.Shared.Core;
namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClassesListPage : ContentPageBase<ClassesListViewModel>
    {
        public ClassesListPage()
        {
            InitializeComponent();
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);
        }
        void CustomEntry_Completed(object sender, System.EventArgs e)
        {
            if (_listview.DataSource != null)
            {
                _listview.DataSource.Filter = FilterContacts;
                _listview.DataSource.RefreshFilter();
            }
        }
        bool FilterContacts(object obj)
        {
            // Empty or missing text keeps every item, so clearing the box restores the full list.
            if (_entry == null || string.IsNullOrEmpty(_entry.Text))
                return true;

            else
            {
                var contact = obj as TeacherList;
                // Lowercasing both sides makes "Ann" match a course named "Annual Review".
                var searchText = _entry.Text.ToLower();
                return contact.TeacherInformation.Name.ToLower().Contains(searchText) ||
                    contact.TeacherInformation.UserName.ToLower().Contains(searchText) ||
                    contact.CourseName.ToLower().Contains(searchText);
            }
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true stops the default back navigation from also running.
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }
    }
}
