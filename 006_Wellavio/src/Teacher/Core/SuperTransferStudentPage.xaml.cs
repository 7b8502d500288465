/*
 * Filters a list of teachers by the search bar's text and hands the back button to the view model.
 * SelectTeacher and NullText_Completed both set FilterContacts as the list's filter and refresh
 * it. FilterContacts reads the current search text on each call, so every refresh applies whatever
 * text is shown at that moment.
 */
using System;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MvvmCross.Forms.Presenters.Attributes;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperTransferStudentPage
    {
        public SuperTransferStudentPage ()
        {
            InitializeComponent ();
        }

#region Cycle
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
        }

        protected override bool OnBackButtonPressed()
        {
            // With a view model set, ClosedCommand runs, and returning true stops the page's
            // default back navigation; otherwise the base handling applies.
            if (ViewModel != null) {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            } else {
                return base.OnBackButtonPressed();
            }
        }
#endregion 

#region CallBack
        void SelectTeacher(object sender, EventArgs e)
        {
            if (_listview.DataSource != null)
            {
                _listview.DataSource.Filter = FilterContacts;
                _listview.DataSource.RefreshFilter();
            }
        }

        bool FilterContacts(object obj)
        {
            // An empty or missing search text accepts every item, so the whole list shows again.
            if (_searchBar == null || String.IsNullOrEmpty(_searchBar.Text))
                return true;

            // The match ignores case and looks for the text anywhere in the name, user name or
            // class name, so "ann" matches a name like "Joanna".
            var searchdata = _searchBar.Text.ToLower();
            var teacher = obj as TeacherList;
            if (teacher.TeacherInformation.Name.ToLower().Contains(searchdata) 
                || teacher.TeacherInformation.UserName.ToLower().Contains(searchdata) 
                ||teacher.ClassName.ToLower().Contains(searchdata))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        void NullText_Completed(object sender, System.EventArgs e)
        {
            // This only re-applies the filter once the text is empty, which brings back the full
            // list.
            if (_searchBar == null || String.IsNullOrEmpty(_searchBar.Text))
            {
                if (_listview.DataSource != null)
                {
                    _listview.DataSource.Filter = FilterContacts;
                    _listview.DataSource.RefreshFilter();
                }
            }
        }
#endregion 
   }
}
