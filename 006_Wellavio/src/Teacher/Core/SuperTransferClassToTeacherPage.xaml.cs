/*
 * Shows a Syncfusion list of TeacherInfo entries that is filtered by a search bar's text, and
 * sends the hardware back button to its view model. Both text-changed handlers set FilterContacts
 * as the list's filter and refresh it. Between them they cover empty and non-empty search text.
 */
using Wellavio.Shared.Core;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperTransferClassToTeacherPage : ContentPageBase<SuperTransferClassToTeacherViewModel>
    {
        public SuperTransferClassToTeacherPage()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Returning true after running ClosedCommand marks the back press as handled, so the
        /// default navigation runs only when no view model is bound.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if(ViewModel!=null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
        private void NullText_Completed(object sender, TextChangedEventArgs e)
        {

            if (_searchBar != null && string.IsNullOrEmpty(_searchBar.Text))
            {

                if (_listview.DataSource != null)
                {
                    {

                        _listview.DataSource.Filter = FilterContacts;
                        _listview.DataSource.RefreshFilter();
                    }
                }
            }
        }
        private void SelectTeacher(object sender, System.EventArgs e)
        {
            if (_searchBar != null && !string.IsNullOrEmpty(_searchBar.Text))
            {

                if (_listview.DataSource != null)
                {
                    {

                        _listview.DataSource.Filter = FilterContacts;
                        _listview.DataSource.RefreshFilter();
                    }
                }
            }
        }
        private bool FilterContacts(object obj)
        {
            // Empty search text lets every item through, which brings back the full list.
            if (_searchBar != null && string.IsNullOrEmpty(_searchBar.Text))
                return true;

            var contact = obj as TeacherInfo;

            var filter = _searchBar.Text.ToLower().Trim();

            // Matching is a case-insensitive substring test: search text " An " becomes "an", so
            // "Joan" passes.
            return contact.Name.ToLower().Contains(filter);

        }

    }
}
