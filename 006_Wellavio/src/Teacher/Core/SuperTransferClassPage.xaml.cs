/*
 * Filters a list of classes by the text in a search bar. Two handlers set FilterContacts as the
 * list data source's filter and refresh it, one when the search text is cleared and one when
 * non-empty text is submitted.
 */
using System.Runtime.CompilerServices;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
      [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperTransferClassPage : ContentPageBase<SuperTransferClassViewModel>
    {
        public SuperTransferClassPage()
        {
            InitializeComponent();
        }
      
        /// <summary>
        /// Runs on every text change but acts only once the box is empty, so refreshing the filter
        /// shows every class again.
        /// </summary>
        void NullText_Completed(object sender, TextChangedEventArgs e)
        {
            if (_searchBar != null && string.IsNullOrEmpty(_searchBar.Text) && _listview.DataSource!=null)
            {
                _listview.DataSource.Filter = FilterContacts;

                //Refreshes the DataSource filter
                _listview.DataSource.RefreshFilter();
            }
        }

        void SelectClass(object sender, EventArgs e)
        {
            if (_searchBar != null && !string.IsNullOrEmpty(_searchBar.Text) && _listview.DataSource != null)
            {
                _listview.DataSource.Filter = FilterContacts;

                _listview.DataSource.RefreshFilter();
            }
        }

        /// <summary>
        /// Empty search text keeps every item; otherwise the trimmed, lowercased text must occur in
        /// the lowercased class name, so "Math " matches "Applied Maths".
        /// </summary>
        bool FilterContacts(object obj)
        {
            if (_searchBar != null && string.IsNullOrEmpty(_searchBar.Text))
            { return true; }
            var classdetail = obj as ClassDetail;

            var searchText = _searchBar.Text.ToLower().Trim();

            return classdetail.ClassName.ToLower().Contains(searchText);
        }
    }
}
