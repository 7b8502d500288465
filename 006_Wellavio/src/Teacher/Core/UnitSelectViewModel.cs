/*
 * Shows a popup for choosing one unit of a course whose CD records carry the requested kind of
 * material, and returns the updated selection. Prepare keeps the incoming selection. Initialize
 * builds the unit list on a worker thread from the in-memory units and the course's CD records in
 * the local database. OkCommand writes the chosen unit id into the kept selection and closes with
 * it; ClosedCommand closes with null.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
namespace Wellavio.Teacher.Core
{
    public class UnitSelectViewModel : PopupNavigateViewModelBase<CourseContentSelection, CourseContentSelection?>
    {
        #region Fields
        /// <summary>
        /// The selection received in Prepare; OkCommand sets its UnitId and hands it back as the
        /// result.
        /// </summary>
        private CourseContentSelection _initData;
        #endregion

        #region Properties
        private List<SelectableListItem> _unitList;
        public List<SelectableListItem> UnitList
        {
            get { return _unitList; }
            set
            {
                if (Equals(UnitList, value))
                {
                    return;
                }
                _unitList = value;
                RaisePropertyChanged(() => UnitList);
            }
        }
        private SelectableListItem _selectedUnit;

        public SelectableListItem SelectedUnit
        {
            get { return _selectedUnit; }
            set
            {
                if (Equals(_selectedUnit, value))
                {
                    return;
                }
                _selectedUnit = value;
                RaisePropertyChanged(() => SelectedUnit);
            }
        }
        #endregion

        #region Command
        public ICommand OkCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // With no unit chosen the popup stays open and nothing is returned.
            if (SelectedUnit != null)
            {
                _initData.UnitId = SelectedUnit.Id;
                await Close(_initData);
            }
            tcs.SetResult(true);
        });
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close(null);
            b.SetResult(true);
        });
        #endregion

        #region Ctor
        public UnitSelectViewModel(IMvxNavigationService service) : base(service)
        {
        }
        public override void Prepare(CourseContentSelection parameter)
        {
            _initData = parameter;
        }
        public override async Task Initialize()
        {
            UnitList = await Task.Run(() =>
            {
                // Takes the units of the same course that are flagged HasCd; this query is
                // re-enumerated for each CD record in the pairing below.
                var courseUnits = HomeworkCourse.UnitList.Where(x => x.CourseId == _initData.CourseId && x.HasCd);
                // Blocking on Result happens inside Task.Run, off the UI thread.
                var courseCds = DbHelper.DB.GetCourseCd(_initData.CourseId).Result;
                // The CD resource type keeps units whose CD record has HasBook; every other
                // resource type keeps those with HasWorkbook.
                if (_initData.ResourceType == ResourceType.CD)
                {
                    // Every CD record is paired with every unit, and only pairs whose CD UnitId
                    // equals the unit Id stay. For example, records for units 4 and 7 where only
                    // unit 4's has a book give one item, for unit 4. Two matching records for the
                    // same unit list that unit twice.
                    return courseCds.SelectMany(c => courseUnits, (c, u) => new { c, u })
                        .Where(a => a.c.HasBook && a.c.UnitId == a.u.Id)
                        .OrderBy(a => a.u.OrderNum)
                        .Select(a => new SelectableListItem
                        {
                            Id = a.u.Id,
                            Content = a.u.ShortName
                        })
                        .ToList();
                }
                else
                {
                    return courseCds.SelectMany(c => courseUnits, (c, u) => new { c, u })
                        .Where(a => a.c.HasWorkbook && a.c.UnitId == a.u.Id)
                        .OrderBy(a => a.u.OrderNum)
                        .Select(a => new SelectableListItem
                        {
                            Id = a.u.Id,
                            Content = a.u.ShortName
                        }).ToList();
                }
            });
            // Nothing is selected when the unit passed in is not in the filtered list, for example a unit
            // without disc or workbook material.
            SelectedUnit = UnitList.FirstOrDefault(x => x.Id == _initData.UnitId);
        }
        #endregion
    }
}
