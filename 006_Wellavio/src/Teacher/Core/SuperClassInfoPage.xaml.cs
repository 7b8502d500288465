/*
 * Shows a searchable list of StudentInfo entries with row templates, a right-swipe action and a
 * popup of more operations, backed by a SuperClassInfoViewModel. Search events install
 * FilterContacts as the list filter and refresh it. Swipes are refused based on the item's and
 * view model's state. Popup buttons run view-model commands and close the popup.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    using MvvmCross.Forms.Presenters.Attributes;
    using Wellavio.Shared.Core;
    using Wellavio.Shared.Model.DB;

    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassInfoPage : ContentPageBase<SuperClassInfoViewModel>
    {
        public SuperClassInfoPage()
        {
            // The named controls used below are only available after this call, so the templates
            // must be assigned afterwards.
            this.InitializeComponent();
            // Each generated row template receives this page through root.
            this._listview.ItemTemplate = new DataTemplate(() => new MemberItemTemplate { root = this }.LoadDataTemplate());
            this._listview.RightSwipeTemplate = new DataTemplate(() => new TransferButtonTemplate { root = this }.LoadDataTemplate());
            this.popupLayout.PopupView.ContentTemplate = this.CreateMoreOperationsTemplate();
        }

        private void SelectStudent(object sender, EventArgs e)
        {
            // Without a data source there is nothing to filter, so the call is skipped.
            if (this._listview.DataSource != null)
            {
                this._listview.DataSource.Filter = this.FilterContacts;
                this._listview.DataSource.RefreshFilter();
            }
        }

        bool FilterContacts(object obj)
        {
            // A missing or empty search box lets every item through.
            if (this._searchBar == null ||
                String.IsNullOrEmpty(this._searchBar.Text))
            {
                return true;
            }

            var ex = obj as StudentInfo;
            // Matching is a case-insensitive substring test on Name: typing " Ann " becomes "ann",
            // which matches "Joanna".
            var filter = this._searchBar.Text.ToLower().Trim();
            return ex.Name.ToLower().Contains(filter);
        }

        void NullText_Completed(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Only an emptied box re-filters here, which brings back the full list at once.
            // Non-empty text waits for SelectStudent.
            if (this._searchBar == null ||String.IsNullOrEmpty(this._searchBar.Text))
            {
                if (this._listview.DataSource != null)
                {
                    this._listview.DataSource.Filter = this.FilterContacts;
                    this._listview.DataSource.RefreshFilter();
                }
            }
        }

        void Ring_Tapped(object sender, EventArgs e)
        {
            this._listview.ResetSwipe(false);
        }

        void SfListView_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {
            // Swiping is refused for the entry flagged IsAdd and whenever CanEdit is set;
            // e.ItemIndex is the row among the shown (filtered) items, so the swiped item is taken
            // from the data source's shown items.
            if (((StudentInfo)this._listview.DataSource.Items[e.ItemIndex]).IsAdd || this.ViewModel.CanEdit)
            {
                e.Cancel = true;
            }
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            this.popupLayout.ShowAtTouchPoint();
        }

        private void ColorChangableButton_Tapped(object sender, EventArgs e)
        {
            // The popup stays open only when the current item still needs a download. The download
            // command runs in every case.
            if (this.ViewModel.CurrentLibraryItem == null ||
                this.ViewModel.CurrentLibraryItem.State != BookState.NeedDownload)
            {
                this.popupLayout.Dismiss();
            }
            this.ViewModel.DownloadBookCommand.Execute(null);
        }

        private void SharedChangableButton_Tapped(object sender, EventArgs e)
        {
            this.ViewModel.SharedCommnand.Execute(null);
            this.popupLayout.Dismiss();
        }
    }
}
