/*
 * Shows a popup where a teacher picks a course resource and one of its units, then opens that
 * resource. Prepare stores the incoming selection, and Initialize starts LoadData in the
 * background. LoadData fills _bookContents and the resource list, then preselects the initial
 * resource. Each change of SelectedContent rebuilds the unit list from the matching BookInfo in
 * _bookContents. OkCommand writes the choice back into the stored selection and sends it to
 * OpenCourseContent, which navigates according to the resource type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
	public class SuperSelectNormalBookContentViewModel : PopupNavigateViewModelBase<CourseContentSelection>
	{
		/// <summary>
		/// Holds one BookInfo per resource entry, filled in order by LoadData.
		/// OnSelectedContentChanged finds an entry by comparing its ResourceType, cast to int, with
		/// the selected item's Id.
		/// </summary>
		private List<BookInfo> _bookContents = new List<BookInfo>();

		private CourseContentSelection _initSelection;

		List<SelectableListItem> _contentList;
		public List<SelectableListItem> ContentList
		{
			get => _contentList;
			set
			{
				if (Equals(ContentList, value))
					return;
				_contentList = value;
				// Raises a change for SelectContentCommand as well, so bindings fetch a new
				// command instance, since the getter builds one on every read.
				RaisePropertyChanged(() => SelectContentCommand);
				RaisePropertyChanged(() => ContentList);
			}
		}

		List<SelectableListItem> _selectedUnitList = new List<SelectableListItem>();
		public List<SelectableListItem> SelectedUnitList
		{
			get => _selectedUnitList;
			set
			{
				if (Equals(SelectedUnitList, value))
					return;
				_selectedUnitList = value;
				RaisePropertyChanged(() => SelectedUnitList);
			}
		}

		private int _selectedUnitIndex;

		public int SelectedUnitIndex
		{
			get => _selectedUnitIndex;
			set
			{
				if (_selectedUnitIndex == value)
					return;
				_selectedUnitIndex = value;
				RaisePropertyChanged(() => SelectedUnitIndex);
			}
		}

		SelectableListItem _selectedContent;
		public SelectableListItem SelectedContent
		{
			get => _selectedContent;
			set
			{
				if (Equals(_selectedContent, value))
					return;
				_selectedContent = value;
				RaisePropertyChanged(() => SelectContentCommand);

				// The unit list is rebuilt before SelectedContent itself is announced, so
				// listeners see matching units.
				OnSelectedContentChanged();
				RaisePropertyChanged(() => SelectedContent);
			}
		}

		public bool IsFromLandscape => _initSelection.FromLandscape;


		/// <summary>
		/// Marks only the item whose Id matches as selected. If that item is already the current
		/// one, nothing changes.
		/// </summary>
		public ICommand SelectContentCommand => new FreshAwaitCommand((obj, tcs) =>
		{
			int id = (int) obj;
			if (SelectedContent?.Id != id)
			{
				foreach (var item in ContentList)
				{
					if (item.Id == id)
					{
						item.IsSelected = true;
						// This selects the tapped item, so the SelectedContent setter reloads the
						// unit list.
						SelectedContent = item;
					}
					else
						item.IsSelected = false;
				}
			}

			tcs.SetResult(true);
		});

		public ICommand OkCommand => new FreshAwaitCommand(async (obj, tcs) =>
		{
			// The item Id is cast straight to ResourceType, so list Ids must equal the enum's
			// integer values.
			_initSelection.ResourceType = (ResourceType) SelectedContent.Id;
			_initSelection.UnitId = SelectedUnitList[SelectedUnitIndex].Id;

			await OpenCourseContent(_initSelection);

			tcs.SetResult(true);
		});

		protected async Task OpenCourseContent(CourseContentSelection data)
		{
			switch (data.ResourceType)
			{
				case ResourceType.Workbook:
					var unitList = new List<int>();
					// Gathers every subtitle id under every title of the chosen unit. Each
					// database call is blocked on with .Result.
					foreach (var swtitleId in (DbHelper.DB as TeacherDbHelper).GetTitleListFromUnit(SelectedUnitList[SelectedUnitIndex].Id,-1).Result
						.Select(x => x.Id).ToList())
					{
						unitList.AddRange(DbHelper.DB.GetSubTitleListFromTitleId(swtitleId).Result.Select(x=>x.Id));
					}
					await NavigationService.Navigate<SuperCheckMistakeViewModel,CheckHomeworkStruct>(new CheckHomeworkStruct(ResourceType.Workbook,unitList));
					break;
				case ResourceType.Ebook:

					data.ShowSelect = false;
					if (Device.Idiom == TargetIdiom.Phone)
					{
						await NavigationService.Navigate<EBookPhoneViewModel, CourseContentSelection,
							CourseContentSelection>(data);
					}
					else
					{
						await NavigationService.Navigate<EBookTabletViewModel, CourseContentSelection,
							CourseContentSelection>(data);
					}
					// Runs once the awaited navigation to the e-book has returned.
					DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
					break;
				case ResourceType.CD:
				case ResourceType.CDW:
					if (data.FromLandscape)
					{
						// When the popup came from landscape, waits 500 ms before forcing portrait
						// and navigating.
						await Task.Delay(500);
						DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
					}

					await NavigationService.Navigate<CdPlayViewModel, CourseContentSelection, CourseContentSelection?>(
						data);
					break;
			}
		}

		public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
		{
			await Close();
			b.SetResult(true);
		});


		public SuperSelectNormalBookContentViewModel(MvvmCross.Navigation.IMvxNavigationService service) : base(
			service)
		{
		}

		public override void Prepare(CourseContentSelection parameter)
		{
			_initSelection = parameter;
		}

		public override Task Initialize()
		{
			// LoadData is async void and is not awaited, so Initialize can finish before
			// ContentList is filled.
			LoadData();
			return base.Initialize();
		}

		private async void LoadData()
		{
			ContentList = await Task.Run(() =>
			{
				var list = new List<SelectableListItem>();


				var course = HomeworkCourse.GetCourse(_initSelection.CourseId);
				// Deferred query; it is filtered again at the CD step and enumerated on each use.
				var units = HomeworkCourse.UnitList.Where(x => x.CourseId == course.Id);

				var wb = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Workbook);
				_bookContents.Add(wb);

				list.Add(new SelectableListItem
				{
					Id = 1,
					Content="习题"
				});
				// A unit list that is already set is reused. Otherwise it is built from workbook
				// rows whose unit belongs to the course and has a workbook, sorted by OrderNum.
				if (wb.UnitList == null)
				{
					var returned2 =DbHelper.DB.GetCourseWorkbook(wb.CourseId).Result;
					wb.UnitList = returned2.SelectMany(r=>units,(r,u)=>new {r,u})
						.Where(a=>a.r.UnitId==a.u.Id && a.u.HasWorkbook)
						.OrderBy(a=>a.u.OrderNum)
						.Select(a=>new UnitInfo(a.r.UnitId,ResourceType.Workbook){Name = a.u.ShortName,FullName = a.u.UnitName}).ToList();
				}




				var ebook = LibraryPageViewModelBase.GetOneBook(x => x.CourseId == course.Id && x.ResourceType == ResourceType.Ebook);
				_bookContents.Add(ebook);

				list.Add(new SelectableListItem
				{
					Id = 2,
					Content="课本"
				});
				if (ebook.UnitList == null)
				{
					var returned2 =DbHelper.DB.GetCourseEBook(ebook.CourseId).Result;
					ebook.UnitList = returned2.SelectMany(r=>units,(r,u)=>new {r,u})
						.Where(a=>a.r.UnitId==a.u.Id && a.u.HasEbook)
						.OrderBy(a=>a.u.OrderNum)
						.Select(a=>new UnitInfo(a.r.UnitId,ResourceType.Ebook){Name = a.u.ShortName,FullName = a.u.UnitName}).ToList();
				}



				// CD entries are added only when at least one course unit has a CD.
				units = units.Where(x=>x.HasCd);
				if (units.Count() > 0)
				{
					var cd = LibraryPageViewModelBase.GetOneBook(x =>
						x.CourseId == course.Id && x.ResourceType == ResourceType.CD);
				

					var returned =DbHelper.DB.GetCourseCd(course.Id).Result;

					if (cd.UnitList == null)
					{
						// This list keeps join order and is not sorted; the two CD books below
						// pick and sort items from it.
						cd.UnitList = returned.SelectMany(r=>units,(r,u)=>new {r,u})
							.Where(a=>a.r.UnitId==a.u.Id && a.u.HasCd)
							.Select(a=>new UnitInfo(a.r.UnitId,ResourceType.CD){Name = a.u.ShortName,FullName = a.u.UnitName}).ToList();
					}

					var bkCD = new BookInfo(course.Id, ResourceType.CD)
					{
						UnitList = returned.SelectMany(r=>units,(r,u)=>new {r,u})
							.SelectMany(a=>cd.UnitList,(a,x)=>new{a,x})
							.Where(a=>a.a.r.HasBook&&a.a.r.UnitId==a.a.u.Id&&a.x.ID==a.a.u.Id)
							.OrderBy(a=>a.a.u.OrderNum)
							.Select(a=>a.x).ToList(),
						CurrentState = BookState.CanOpen
					};
					_bookContents.Add(bkCD);

					list.Add(new SelectableListItem
					{
						Id = 4,
						Content = "课本CD"
					});

					// The second CD entry is added only if at least one CD row has HasWorkbook.
					if (returned.Any(x => x.HasWorkbook))
					{
						var bkCDW = new BookInfo(course.Id, ResourceType.CDW)
						{
							UnitList = returned.SelectMany(r=>units,(r,u)=>new {r,u})
								.SelectMany(a=>cd.UnitList,(a,x)=>new{a,x})
								.Where(a=>a.a.r.HasWorkbook&&a.a.r.UnitId==a.a.u.Id&&a.x.ID==a.a.u.Id)
								.OrderBy(a=>a.a.u.OrderNum)
								.Select(a=>a.x).ToList(),
							CurrentState = BookState.CanOpen
						};
						_bookContents.Add(bkCDW);

						list.Add(new SelectableListItem
						{
							Id = 5,
							Content = "练习册CD"
						});
					}
				}

				return list;
			});
			// Selecting the first item, the workbook, fills the unit list. The command call then
			// switches to the initial resource type, but only if an item with that Id exists.
			SelectedContent = ContentList.First();
			SelectContentCommand.Execute((int) _initSelection.ResourceType);
		}

		private void OnSelectedContentChanged()
		{
			var list = _bookContents.First(x => (int) x.ResourceType == SelectedContent.Id).UnitList;
			List<SelectableListItem> lst = new List<SelectableListItem>();
			foreach (var item in list)
			{
				lst.Add(new SelectableListItem()
				{
					Id = item.ID,
					Content = item.FullName
				});
			}

			SelectedUnitList = lst;
			// The index is reset for the new list. When the shown resource is the initial one and
			// a unit id was given, the index moves to that unit instead. For example, initial unit
			// 12 in ids [10, 12, 15] gives index 1.
			SelectedUnitIndex = 0;
			if ((int) _initSelection.ResourceType == SelectedContent.Id)
			{
				if (_initSelection.UnitId > 0)
				{
					SelectedUnitIndex= SelectedUnitList.FindIndex(x => x.Id == _initSelection.UnitId);
				}
			}
		}
	}
}
