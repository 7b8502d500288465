/*
 * Backs a popup that lets the user pick a content type and then a unit within it for one course,
 * and returns the choice to the caller. Prepare stores the incoming selection, and Initialize
 * starts LoadData. LoadData builds the content type list and a book per type off the UI thread,
 * then selects the incoming type. Changing SelectedContent swaps SelectedUnitList to that type's
 * units and, for the incoming type, preselects the incoming unit. OkCommand returns the updated
 * selection; ClosedCommand returns null.
 */
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Wellavio.Shared
{
    public class CourseContentSelectViewModel : PopupNavigateViewModelBase<CourseContentSelection, CourseContentSelection?>
    {
        /// <summary>
        /// The parameter passed to Prepare. It supplies the initial type, unit and orientation, and
        /// it is also the object that OkCommand writes to and returns.
        /// </summary>
        CourseContentSelection _initSelection;

        private List<SelectableListItem> contentList;
        public List<SelectableListItem> ContentList
        {
            get { return contentList; }
            set
            {
                if (Equals(ContentList, value))
                    return;
                contentList = value;
                // SelectContentCommand is notified too; its getter builds a new command instance
                // on each read.
                RaisePropertyChanged(() => SelectContentCommand);
                RaisePropertyChanged(() => ContentList);
            }
        }

        private List<UnitInfo> selectedUnitList;
        public List<UnitInfo> SelectedUnitList
        {
            get { return selectedUnitList; }
            set
            {
                if (Equals(SelectedUnitList, value))
                    return;
                selectedUnitList = value;
                RaisePropertyChanged(() => SelectedUnitList);
            }
        }

        private UnitInfo selectedUnit;
        public UnitInfo SelectedUnit
        {
            get { return selectedUnit; }
            set
            {
                if (Equals(selectedUnit, value))
                    return;
                selectedUnit = value;
                RaisePropertyChanged(() => SelectedUnit);
            }
        }

        /// <summary>
        /// Holds a ResourceType cast to int. It matches the Id of a ContentList item and the
        /// ResourceType of an entry in _bookContents, and it starts at 0.
        /// </summary>
        private int selectedContent;
        public int SelectedContent
        {
            get { return selectedContent; }
            set
            {
                if (selectedContent == value)
                    return;
                selectedContent = value;
                RaisePropertyChanged(() => SelectContentCommand);
                // Runs before this property's own notification, so SelectedUnitList and
                // SelectedUnit are already updated when listeners see the new value.
                OnSelectedContentChanged();
                RaisePropertyChanged(() => SelectedContent);
            }
        }

        public bool IsFromLandscape
        {
            // Requires Prepare to have run, because it reads the flag straight from the stored
            // parameter.
            get { return _initSelection.FromLandscape; }
        }

        /// <summary>
        /// Holds a book per content type: Ebook, then Workbook, then CD and CDW when present.
        /// OnSelectedContentChanged looks entries up by ResourceType, so each type offered in
        /// ContentList needs a matching entry here.
        /// </summary>
        List<BookInfo> _bookContents = new List<BookInfo>();
        /// <summary>
        /// Display labels for the first two ContentList items.
        /// </summary>
        string _EbookContent = "电子书";
        string _WorkbookContent = "电子练习册";
        public CourseContentSelectViewModel(IMvxNavigationService service)
            : base(service)
        {
        }

        public override void Prepare(CourseContentSelection parameter)
        {
            _initSelection = parameter;
        }

        public override Task Initialize()
        {
            // Not awaited: Initialize returns while LoadData is still running, and ContentList
            // stays null until it finishes.
            LoadData();
            return base.Initialize();
        }

        private async void LoadData()
        {
            // The list is built inside Task.Run, and the command call after it runs only once that
            // task has finished.
            ContentList = await Task.Run(() =>
            {
                var list = new List<SelectableListItem>();
                var course = HomeworkCourse.GetCourse(_initSelection.CourseId);

                // Deferred query over the course's units. Each join below enumerates it again, and
                // further down it is reassigned to add a HasCd filter.
                var units = HomeworkCourse.UnitList.Where(x => x.CourseId == course.Id);
                var bookContent = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Ebook);
                _bookContents.Add(bookContent);
                list.Add(new SelectableListItem { Id = (int)ResourceType.Ebook, Content = _EbookContent });
                // The unit list is built only when the book has none yet; an existing list is kept
                // as is.
                if (bookContent.UnitList == null)
                {
                    var resources = DbHelper.DB.GetCourseEBook(bookContent.CourseId).Result;
                    // Keeps DB resources whose unit belongs to the course and has an ebook, sorted
                    // by the unit's OrderNum. For example, resources for units 5 and 3 with
                    // OrderNum 2 and 1 give units [3, 5].
                    bookContent.UnitList = (from r in resources
                                            from u in units
                                            where r.UnitId == u.Id && u.HasEbook
                                            orderby u.OrderNum
                                            select new UnitInfo(r.UnitId, ResourceType.Ebook) { Name = u.ShortName, FullName = u.UnitName })
                                      .ToList();
                }

                var bookWorkbook = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Workbook);
                _bookContents.Add(bookWorkbook);
                list.Add(new SelectableListItem { Id = (int)ResourceType.Workbook, Content = _WorkbookContent });
                if (bookWorkbook.UnitList == null)
                {
                    var resources = DbHelper.DB.GetCourseWorkbook(bookWorkbook.CourseId).Result;
                    // Same join as for the ebook, but filtered on HasWorkbook and tagged as
                    // Workbook.
                    bookWorkbook.UnitList = (from r in resources
                                             from u in units
                                             where r.UnitId == u.Id && u.HasWorkbook
                                             orderby u.OrderNum
                                             select new UnitInfo(r.UnitId, ResourceType.Workbook) { Name = u.ShortName, FullName = u.UnitName })
                                      .ToList();
                }
                // From here, units covers only units with CD audio; if there are none, no CD or
                // CDW entries are added to either list.
                units = units.Where(x => x.HasCd);
                if (units.Count() > 0)
                {
                    var bookCd = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.CD);

                    var dbCd = DbHelper.DB.GetCourseCd(course.Id).Result;
                    if (bookCd.UnitList == null)
                    {
                        // Unlike the ebook and workbook lists, this list is not sorted; the
                        // entries built from it next are sorted by OrderNum.
                        bookCd.UnitList = (from r in dbCd
                                           from u in units
                                           where r.UnitId == u.Id && u.HasCd
                                           select new UnitInfo(r.UnitId, ResourceType.CD) { Name = u.ShortName, FullName = u.UnitName })
                                        .ToList();
                    }

                    // The CD entry reuses UnitInfo objects from bookCd.UnitList. It keeps only
                    // units whose CD row has HasBook, sorted by OrderNum.
                    _bookContents.Add(new BookInfo(course.Id, ResourceType.CD)
                    {
                        UnitList = (from r in dbCd
                                    from u in units
                                    from x in bookCd.UnitList
                                    where r.HasBook && r.UnitId == u.Id && x.ID == u.Id
                                    orderby u.OrderNum
                                    select x).ToList(),

                        CurrentState = BookState.CanOpen
                    });

                    list.Add(new SelectableListItem { Id = (int)ResourceType.CD, Content = "课本CD音频" });

                    // The CDW option appears only if at least one CD row has HasWorkbook. Its
                    // units are the same bookCd objects, filtered on HasWorkbook.
                    if (dbCd.Any(x => x.HasWorkbook))
                    {
                        _bookContents.Add(new BookInfo(course.Id, ResourceType.CDW)
                        {
                            UnitList = (from r in dbCd
                                        from u in units
                                        from x in bookCd.UnitList
                                        where r.HasWorkbook && r.UnitId == u.Id && x.ID == u.Id
                                        orderby u.OrderNum
                                        select x).ToList(),

                            CurrentState = BookState.CanOpen
                        });

                        list.Add(new SelectableListItem { Id = (int)ResourceType.CDW, Content = "练习册CD音频" });
                    }
                }
                return list;
            });
            // Selects the incoming type. The command only acts when the value differs from
            // SelectedContent, which starts at 0.
            SelectContentCommand.Execute((int)_initSelection.ResourceType);
        }

        private void OnSelectedContentChanged()
        {
            // Cleared first so the old unit does not stay selected against the new list.
            SelectedUnit = null;
            // First requires a _bookContents entry for the chosen type. The list assigned here is
            // the same instance held by that BookInfo.
            SelectedUnitList = _bookContents.First(x => (int)x.ResourceType == SelectedContent).UnitList;
            // Preselects a unit only when the chosen type is the incoming one and a positive
            // UnitId came in. For example, incoming Workbook with UnitId 7 selects unit 7 whenever
            // Workbook is chosen, and that unit must be in the list.
            if ((int)_initSelection.ResourceType == SelectedContent && _initSelection.UnitId > 0)
            {
                SelectedUnit = SelectedUnitList.First(x => x.ID == _initSelection.UnitId);
            }
        }

        public ICommand SelectContentCommand
        {
            get
            {
                // The parameter is the content type as an int. If it differs from SelectedContent,
                // each item's IsSelected is set by whether its Id matches, and SelectedContent is
                // set on the match. A value with no matching item clears all flags but leaves
                // SelectedContent unchanged.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    var n = (int)obj;
                    if (SelectedContent != n)
                    {
                        foreach (var item in ContentList)
                        {
                            if (item.Id == n)
                            {
                                item.IsSelected = true;
                                SelectedContent = n;
                            }
                            else
                            {
                                item.IsSelected = false;
                            }
                        }
                    }
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand OkCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (obj, tcs) =>
                    {
                        // A unit is required. The chosen type and unit are written into the
                        // parameter object, which is returned as the popup result.
                        if (SelectedUnit != null)
                        {
                            _initSelection.ResourceType = (ResourceType)SelectedContent;
                            _initSelection.UnitId = SelectedUnit.ID;

                            await Close(_initSelection);
                        }
                        else
                        {
                            // No result is returned in this branch, and the popup stays open.
                            await DisplayAlert("提示", "还没有指定单元", "确定");
                        }

                        tcs.SetResult(true);
                    });
            }
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(
                    async (obj, tcs) =>
                    {
                        // Closes with a null result when the popup is dismissed without a choice.
                        await Close(null);
                        tcs.SetResult(true);
                    });
            }
        }
    }
}
