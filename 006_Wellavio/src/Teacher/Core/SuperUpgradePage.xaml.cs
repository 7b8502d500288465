/*
 * A Xamarin.Forms page, shown inside a navigation page, filters a list of class details by the
 * text in a search bar. Both event handlers install the same predicate on the list's data source
 * and refresh it. One handler runs when the text is empty and the other when it is not.
 */
using System;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class SuperUpgradePage : ContentPageBase<SuperUpgradeClassViewModel>
    {
        public SuperUpgradePage()
        {
            InitializeComponent();
        }

        void NullText_Completed(object sender, TextChangedEventArgs e)
        {
            // Runs only once the search text is cleared, so the refresh brings every item back.
            if (this._searchBar != null && string.IsNullOrEmpty(this._searchBar.Text) && this._listview.DataSource != null)
            {
                this._listview.DataSource.Filter = FilterContacts;
                this._listview.DataSource.RefreshFilter();
            }
        }

        void SelectClass(object sender, EventArgs e)
        {
            if (this._searchBar != null && !string.IsNullOrEmpty(this._searchBar.Text) && this._listview.DataSource != null)
            {
                this._listview.DataSource.Filter = FilterContacts;
                this._listview.DataSource.RefreshFilter();
            }
        }

        bool FilterContacts(object obj)
        {
            // Empty search text accepts every item.
            if (this._searchBar != null && string.IsNullOrEmpty(_searchBar.Text))
            {
                return true;
            }
            else
            {
                var classInfo = obj as Shared.Model.ClassDetail;
                // Lowercasing both sides makes the match ignore case: " Math " becomes "math",
                // which is found in "advanced math" from "Advanced MATH".
                var filterText = this._searchBar.Text.ToLower().Trim();
                return classInfo.ClassName.ToLower().Contains(filterText);
            }
        }
    }
}
