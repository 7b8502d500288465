/*
 * Shows a teacher's homework list for the selected course type, with a tab list of course types
 * and a student search. Once the view model is set, the page subscribes to the view model's
 * ChangeListAction and to the list's Loaded event. Both lead to TabSelectionChanged, which picks
 * the item template by course type and installs a new DataSource, grouped by SendGroup when
 * IsGroup is true. Search filters that DataSource by a case-insensitive substring of the student
 * name.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Syncfusion.DataSource;
using Wellavio.Shared;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel>
    {

        public SuperTodayHomeworkPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加选中变化的事件
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if(ViewModel!=null)
            {
                // Handlers are attached only when a view model exists, so the list stays
                // unconfigured without one.
                ViewModel.ChangeListAction += TabSelectionChanged;
                this._listview.Loaded += _listview_Loaded;
            }
         
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true consumes the back press, so ClosedCommand replaces the default
                // page pop.
                return true;
            }

            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Sizes each tab to a third of the screen width minus 60 units of margin. For example, a
        /// width of 360 gives tabs of 100.
        /// </summary>
        void SfListView_SizeChanged(object sender, EventArgs e)
        {
            (sender as SfListView).ItemSize = (Wellavio.Shared.CommonConstant.ScreenWidth - (20 + 20 + 10 + 10)) / 3;
            // Scrolls the tab for the selected course to the center after the resize.
            var index = ViewModel.CourseTypes.IndexOf(ViewModel.SelectCourse);
            _tabList.LayoutManager.ScrollToRowIndex(index, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
        }


        /// <summary>
        /// 搜索
        /// </summary>
        void SearchStudent(object sender, EventArgs e)
        {
            // DataSource is assigned in TabSelectionChanged, so before that the search does
            // nothing.
            if (_listview.DataSource != null)
            {
                _listview.DataSource.Filter = FilterContacts;
                _listview.DataSource.RefreshFilter();
            }
        }

        /// <summary>
        /// 搜索过滤
        /// </summary>
        bool FilterContacts(object obj)
        {
            // With empty search text every item passes, so the full list shows.
            if (_searchBar == null || string.IsNullOrEmpty(_searchBar.Text))
            {
                return true;
            }

            var stuInfo = obj as StudentInfo;
            // Only the search text is trimmed. For example, " li " becomes "li" and matches
            // "Lina".
            var condition = _searchBar.Text.ToLower().Trim();
            // Students without a name are hidden whenever search text is present.
            if (stuInfo.Name == null || string.IsNullOrEmpty(stuInfo.Name))
            {
                return false;
            }

            return stuInfo.Name.ToLower().Contains(condition);
        }

        /// <summary>
        /// 当清空搜索框的时候
        /// </summary>
        void NullText_Completed(object sender, EventArgs e)
        {
            // Reapplies the filter only after the text is cleared, which restores every item.
            if (_searchBar == null || string.IsNullOrEmpty(_searchBar.Text))
            {
                if (_listview.DataSource != null)
                {
                    _listview.DataSource.Filter = FilterContacts;
                    _listview.DataSource.RefreshFilter();
                }
            }
        }

        /// <summary>
        /// 通知
        /// </summary>
        void TabSelectionChanged()
        {
            if(ViewModel.SelectCourse == SuperCourseType.OnlineHomework)
            {
                _listview.ItemTemplate = _onlineWork;
            }
            else
            {
                _listview.ItemTemplate = _otherWork;
            }

            if (ViewModel.IsGroup)
            {
                // Each call builds a new DataSource, and it has no filter until the next search.
                var dataSource = new DataSource();
                dataSource.GroupDescriptors.Add(new GroupDescriptor()
                {
                    PropertyName = "SendGroup"
                });
                _listview.DataSource = dataSource;
                _listview.GroupHeaderTemplate = _groupHeadInfo;
                // Groups start collapsed, and the user can expand them.
                _listview.CollapseAll();
                _listview.AllowGroupExpandCollapse = true;
            }
            else
            {
                _listview.GroupHeaderTemplate = null;
                _listview.DataSource = new DataSource();
            }
        }


        private void _listview_Loaded(object sender, ListViewLoadedEventArgs e)
        {
            // Applies the current template and grouping once the list has loaded.
            this.TabSelectionChanged();
        }
    }
}
