/*
 * Backs a popup that lists the units of a library item's course and two ways to open a unit, then
 * navigates to the choice. Prepare stores the LibraryItem. Initialize then loads its units. The
 * view binds UnitsNames and OpenTypes to SelectUnitIndex and SelectTypeIndex. BookTappedCommand
 * reads both indexes. The first open type collects sub-title ids for the unit and opens
 * SuperCheckMistakeViewModel as a workbook. The second opens the unit in a phone or tablet ebook
 * view model.
 */
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System.Threading.Tasks;
using Wellavio.Shared;
using Wellavio.Shared.Interface;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The LibraryItem type argument is the value handed to Prepare before Initialize runs.
    /// </summary>
    public class SuperSelectBookContentViewModel : PopupNavigateViewModelBase<LibraryItem>
    {
        LibraryItem _libraryData;
        public LibraryItem LibraryData
        {
            get => _libraryData;
            set
            {
                if (Equals(_libraryData, value))
                {
                    return;
                }

                _libraryData = value;
                RaisePropertyChanged(() => LibraryData);
            }
        }

        /// <summary>
        /// Starts as an empty list so UnitsNames and the range check in BookTappedCommand work
        /// before LoadData replaces it.
        /// </summary>
        List<HomeworkUnit> superHomeworkUnits = new List<HomeworkUnit>();
        public List<HomeworkUnit> SuperHomeworkUnits
        {
            get => superHomeworkUnits;
            set
            {
                // List<T> compares by reference, so only assigning the same instance is skipped; a
                // new list with equal contents still raises.
                if (Equals(SuperHomeworkUnits, value))
                {
                    return;
                }

                superHomeworkUnits = value;
                // UnitsNames is computed from this list, so it is raised here too, and bound views
                // read the new names.
                RaisePropertyChanged(() => UnitsNames);
                RaisePropertyChanged(() => SuperHomeworkUnits);
            }
        }

        HomeworkUnit _currentUnit;
        public HomeworkUnit CurrentUnit
        {
            get => _currentUnit;
            set
            {
                if (Equals(_currentUnit, value))
                {
                    return;
                }

                _currentUnit = value;
                RaisePropertyChanged(() => CurrentUnit);
            }
        }

        /// <summary>
        /// Rebuilt on every read. For example, units with short names U1 and U2 give a two-item
        /// list whose positions match SelectUnitIndex.
        /// </summary>
        public List<string> UnitsNames => SuperHomeworkUnits.Select(x => x.ShortName).ToList();

        /// <summary>
        /// Order matters: BookTappedCommand switches on the entry at SelectTypeIndex, so index 0
        /// takes the workbook branch and index 1 the ebook branch.
        /// </summary>
        List<string> _multiOpenBooks = new List<string> { "习题", "课本" };
        public List<string> OpenTypes
        {
            get => _multiOpenBooks;
            set
            {
                if (Equals(OpenTypes, value))
                {
                    return;
                }

                _multiOpenBooks = value;
                RaisePropertyChanged(() => OpenTypes);
            }
        }

        int _selectUnitIndex;
        public int SelectUnitIndex
        {
            get => _selectUnitIndex;
            set
            {
                if (_selectUnitIndex == value)
                {
                    return;
                }

                _selectUnitIndex = value;
                RaisePropertyChanged(() => SelectUnitIndex);
            }
        }

        int _selectTypeIndex;
        public int SelectTypeIndex
        {
            get => _selectTypeIndex;
            set
            {
                if (_selectTypeIndex == value)
                {
                    return;
                }

                _selectTypeIndex = value;
                RaisePropertyChanged(() => SelectTypeIndex);
            
            }
        }
        public SuperSelectBookContentViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        /// <summary>
        /// Must run before Initialize, because LoadData reads LibraryData.ItemId.
        /// </summary>
        public override void Prepare(LibraryItem parameter)
        {
            LibraryData = parameter;
        }
        public override Task Initialize()
        {
            LoadData();

            return base.Initialize();
        }


        void LoadData()
        {
            // Finds the course by the item's id, then keeps only the units in
            // HomeworkCourse.UnitList whose CourseId matches it.
            HomeworkCourse course = HomeworkCourse.GetCourse(LibraryData.ItemId);
            SuperHomeworkUnits = HomeworkCourse.UnitList.FindAll(x => x.CourseId == course.Id);
           

        }

        /// <summary>
        /// The getter builds a new command on each read. SetResult marks the awaited command
        /// finished once the popup has closed.
        /// </summary>
        public ICommand ClosedCommand =>
            new FreshAwaitCommand(async (obj, tcs) =>
            {
                await Close();
                tcs.SetResult(true);
            });

        public ICommand BookTappedCommand =>
            new FreshAwaitCommand(async (obj, tcs) =>
            {
                List<int> ids = new List<int>();
                // An out-of-range index still completes the command, so it does not stay pending.
                // With 3 units, an index of 3 or -1 returns here.
                if (SelectUnitIndex < 0 || SelectUnitIndex >= SuperHomeworkUnits.Count)
                {
                    tcs.SetResult(true);
                    return;
                }
                switch (OpenTypes[SelectTypeIndex])
                {
                    case "习题":
                        // SelectUnitIndex indexes SuperHomeworkUnits directly; the check above
                        // keeps it within that list, so an empty unit list does nothing.
                        int unitId = SuperHomeworkUnits[SelectUnitIndex].Id;
                        // Waits on each query's Result. Title ids serve only to look up their
                        // sub-titles.
                        var list = (DbHelper.DB as TeacherDbHelper).GetTitleListFromUnit(unitId).Result.Select(x => x.Id).ToList();
                        foreach (var item in list)
                        {
                            // Only sub-title ids are kept, so two titles with 4 and 2 sub-titles
                            // give six ids.
                            ids.AddRange(DbHelper.DB.GetSubTitleListFromTitleId(item).Result.Select(x => x.Id));
                        }
                        await NavigationService.Navigate<SuperCheckMistakeViewModel, CheckHomeworkStruct>(new CheckHomeworkStruct(ResourceType.Workbook, ids));
                        break;
                    case "课本":
                        // Passes the chosen unit's id and ShowSelect false to the ebook view model
                        // along with the item's id.
                        var vc = new CourseContentSelection(ResourceType.Ebook, LibraryData.ItemId)
                        {
                            UnitId = SuperHomeworkUnits[SelectUnitIndex].Id,
                            ShowSelect = false
                        };
                        // Phone and tablet use different ebook view models that take the same
                        // selection parameter.
                        if (Device.Idiom == TargetIdiom.Phone)
                        {
                            
                            await NavigationService.Navigate<EBookPhoneViewModel, CourseContentSelection, CourseContentSelection>(vc);
                        }
                        else
                        {
                            await NavigationService.Navigate<EBookTabletViewModel, CourseContentSelection, CourseContentSelection>(vc);
                        }
                        // Runs only after the awaited navigation returns, then forces portrait
                        // through the platform service.
                        DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
                        break;
                    // Any other entry navigates nowhere but still reaches SetResult.
                    default:
                        break;
                }
                tcs.SetResult(true);
            });
    }
}
