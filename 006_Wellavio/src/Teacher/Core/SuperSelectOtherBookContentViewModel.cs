/*
 * Shows the units of the course that a given book belongs to and, when one is chosen, gathers
 * every sub-title id under that unit and opens the mistake-checking screen with them. The
 * navigation framework calls Prepare with the BookInfo before Initialize, and LoadData depends on
 * that order because it reads bookInfo to find the course. SelectUnitIndex is bound from the view
 * and indexes both UnitsNames and SuperHomeworkUnits, which line up because the names are
 * projected from the units in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Model.Extension;
using TaskExtensions = Wellavio.Shared.Model.Extension.TaskExtensions;

namespace Wellavio.Teacher.Core
{
    public class SuperSelectOtherBookContentViewModel : PopupNavigateViewModelBase<BookInfo>
    {
        private BookInfo _bookInfo;

        public BookInfo bookInfo
        {
            get => _bookInfo;
            set
            {
                if (Equals(_bookInfo, value)) return;
                _bookInfo = value;
                RaisePropertyChanged(() => bookInfo);
            }
        }

        private int _selectUnitIndex;

        public int SelectUnitIndex
        {
            get => _selectUnitIndex;
            set
            {
                if (_selectUnitIndex == value) return;
                _selectUnitIndex = value;
                RaisePropertyChanged(() => SelectUnitIndex);
            }
        }

        /// <summary>
        /// Rebuilt from SuperHomeworkUnits on every read, so position i here is the short name of
        /// SuperHomeworkUnits[i].
        /// </summary>
        public List<string> UnitsNames =>
            SuperHomeworkUnits.Select(x => x.ShortName)
                .ToList();

        /// <summary>
        /// Replaced as a whole by LoadData; it starts empty, so UnitsNames is empty until
        /// Initialize has run.
        /// </summary>
        public List<HomeworkUnit> SuperHomeworkUnits = new List<HomeworkUnit>();

        public SuperSelectOtherBookContentViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public override void Prepare(BookInfo parameter)
        {
            bookInfo = parameter;
        }

        public override Task Initialize()
        {
            // Runs synchronously before the base initialization, so the unit list is filled by the
            // time the returned task completes.
            LoadData();
            return base.Initialize();
        }

        private void LoadData()
        {
            var course = HomeworkCourse.GetCourse(bookInfo.CourseId);
            // Keeps only units whose CourseId matches the course resolved from the book.
            SuperHomeworkUnits = HomeworkCourse.UnitList.FindAll(x => x.CourseId == course.Id);
        }
        
        public ICommand ClosedCommand
        {
            get
            {
                // A new command object is created on every read; tcs.SetResult signals the command
                // that the async work has finished.
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await Close();
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand BookTappedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    var result = new List<int>();
                    // An index outside the unit list completes the command without navigating. For
                    // example, -1 or any value once the list is empty ends here.
                    if (SelectUnitIndex < 0 || SelectUnitIndex >= SuperHomeworkUnits.Count)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    var unitId = SuperHomeworkUnits[SelectUnitIndex].Id;
                    // Waits on the title query for the chosen unit and keeps only the title ids.
                    var titleIdList = (DbHelper.DB as TeacherDbHelper).GetTitleListFromUnit(unitId, -1).Result
                        .Select(x => x.Id).ToList();
                    // Flattens the titles into one list of sub-title ids, with the ids of each
                    // title added in title order.
                    foreach (var titleId in titleIdList)
                    {
                        result.AddRange(DbHelper.DB.GetSubTitleListFromTitleId(titleId).Result.Select(
                            x => x.Id));
                    }

                    // The ids go to the next screen tagged as ResourceType.OtherBook.
                    await NavigationService.Navigate<SuperCheckMistakeViewModel, CheckHomeworkStruct>(
                        new CheckHomeworkStruct(ResourceType.OtherBook,result));
                    tcs.SetResult(true);
                });
            }
        }

    }
}
