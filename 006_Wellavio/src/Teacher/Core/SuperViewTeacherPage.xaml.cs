/*
 * Shows a teacher's list of classes with a search bar that filters it by class name, ignoring
 * case. The handlers install FilterContacts on the list's data source and refresh it. The back
 * button runs the view model's close command instead of the default navigation.
 */
using System;
using Wellavio.Shared.Model;
using Wellavio.Shared.Core;
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperViewTeacherPage : ContentPageBase<SuperViewTeacherViewModel>
    {
        public SuperViewTeacherPage()
        {
            InitializeComponent();
        }

       private void SelectClass(object sender, EventArgs e)
        {
            // The data source can be null before the list is bound, and then filtering is skipped.
            if (_listview.DataSource != null)
            {
                _listview.DataSource.Filter = FilterContacts;
                _listview.DataSource.RefreshFilter();
            }
        }

        private bool FilterContacts(object obj)
        {
            // Empty or missing search text keeps every item, so clearing the box shows all
            // classes.
            if (_searchBar == null || string.IsNullOrEmpty(_searchBar.Text))
                return true;
            ClassDetail item = obj as ClassDetail;
            string txtLower = _searchBar.Text.ToLower().Trim();
            // Example: " MA " becomes "ma", which matches "Mathematics".
            return item.ClassName.ToLower().Contains(txtLower);
        }

        private void NullText_Completed(object sender, EventArgs e)
        {
            // This refilters only when the text is empty, which restores the full list.
            if (_searchBar == null || string.IsNullOrEmpty(_searchBar.Text))
            {
                if (_listview.DataSource != null)
                {
                    _listview.DataSource.Filter = FilterContacts;
                    _listview.DataSource.RefreshFilter();
                }
            }
        }
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the base handling is skipped.
                return true;
            }
            return base.OnBackButtonPressed();
        }

    }
}
