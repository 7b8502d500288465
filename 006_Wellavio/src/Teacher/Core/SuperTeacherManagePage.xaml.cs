/*
 * Code-behind for a teacher management page: it routes the hardware back button to the view
 * model's close command, filters the teacher list by name from the search bar, and confirms
 * through the view model when an entry loses focus. Both search handlers install the same
 * predicate on the list view's data source and refresh it, so filtering always reads the search
 * bar text at refresh time.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using MvvmCross.Forms.Views;
using MvvmCross.Forms.Presenters.Attributes;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperTeacherManagePage : ContentPageBase<SuperTeacherManageViewModel>
    {
        public SuperTeacherManagePage()
        {
            InitializeComponent();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press so only ClosedCommand handles leaving;
            // without a view model the default navigation runs.
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }

        void SelectTeacher(object sender, EventArgs e)
        {
            if (_listview.DataSource != null)
            {
                // RefreshFilter re-runs FilterContacts on each item against the current search
                // text.
                _listview.DataSource.Filter = new System.Predicate<object>(this.FilterContacts);
                _listview.DataSource.RefreshFilter();
            }
        }

        private bool FilterContacts(object obj)
        {
            if (_searchBar == null || string.IsNullOrEmpty(_searchBar.Text))
            {
                return true;
            }

            TeacherInfo teacher = obj as TeacherInfo;
            // Only the search text is trimmed, so " Ann " becomes "ann" and matches "Joanna".
            var filter = _searchBar.Text.ToLower().Trim();
            if (teacher.Name == null || string.IsNullOrEmpty(teacher.Name))
            {
                return false;
            }

            return teacher.Name.ToLower().Contains(filter);
        }

        void NullText_Completed(object sender, EventArgs e)
        {
            // Reapplying the filter only when the text is empty makes every item pass, restoring
            // the full list.
            if (_searchBar == null || string.IsNullOrEmpty(_searchBar.Text))
            {
                if (_listview.DataSource != null)
                {
                    _listview.DataSource.Filter = new System.Predicate<object>(this.FilterContacts);
                    _listview.DataSource.RefreshFilter();
                }
            }
        }

        void _entry_Unfocused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            ViewModel.ConfirmCommand.Execute(null);
        }
    }
}
