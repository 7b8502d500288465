/*
 * Previews the exercises of the selected workbook unit and records which ones are assigned, all
 * through the shared SendData.SendHomeworkData.Workbook. Initialize takes the unit from AttachData
 * and asks the server whether the teacher has already done that unit's homework. If not, a prompt
 * either opens ExerciseViewModel from the first exercise or closes the page. Each exercise is
 * listed as notanswered while homework is pending; otherwise it is assigned if Workbook.data
 * already holds its subtitle and assignable if not. ClosedCommand and SendToClassButtonCommand
 * write the assigned items back into Workbook.data.
 */
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
	public class ExercisePreviewViewModel : NavigateViewModelBase
	{
		private int _courseId;

		private int _unitId;

		private List<ExerciseItem> _exercisesList;

		private bool _isVisible;

		private string _titleInfo;

		private string _headerInfo;

		/// <summary>
		/// True when the server answered "0"; LoadUnitState leaves it unchanged when the request
		/// fails.
		/// </summary>
		private bool _needDoHomework = true;

		public List<ExerciseItem> ExercisesList
		{
			get => _exercisesList;
			set
			{
				if (Equals(ExercisesList, value))
				{
					return;
				}

				_exercisesList = value;
				RaisePropertyChanged(()=> ExercisesList);
			}
		}

		public bool IsVisible
		{
			get => _isVisible;
			set
			{
				if (_isVisible == value)
				{
					return;
				}

				_isVisible = value;
				RaisePropertyChanged(()=>IsVisible);
			}
		}

		public string TitleInfo
		{
			get => _titleInfo;
			set
			{
				if (string.Equals(_titleInfo, value, StringComparison.Ordinal))
				{
					return;
				}

				_titleInfo = value;
				RaisePropertyChanged(()=>TitleInfo);
			}
		}

		public string HeaderInfo
		{
			get => _headerInfo;
			set
			{
				if (string.Equals(_headerInfo, value, StringComparison.Ordinal))
				{
					return;
				}

				_headerInfo = value;
				RaisePropertyChanged(() => HeaderInfo);
			}
		}

		public bool NeedDoHomework
		{
			get=>_needDoHomework;
			set
			{
				if (_needDoHomework==value)
				{
					return;
				}
				_needDoHomework = value;
				RaisePropertyChanged(()=>NeedDoHomework);
			}
		}

		public ExercisePreviewViewModel(IMvxNavigationService service) : base(service) {
			TitleInfo = "习题列表";
		}

		public override Task Initialize()
		{
			// base.Initialize is not awaited; the real work runs inside Task.Run.
			base.Initialize();
			return Task.Run(async () => {
				var info = SendData.SendHomeworkData.Workbook;
				_courseId = info.course_id;
				var custom = info.AttachData;
				_unitId = custom.ListItems1[custom.SelectedIndex1].Id;
				// Switching units drops the saved selections: with unit_id 4 saved and unit 5
				// selected, data is cleared and unit_id becomes 5.
				if (info.unit_id != _unitId) {
					info.data.Clear();
					info.unit_id = _unitId;
				}

				// A failed state request is treated the same as pending homework, so the prompt
				// still appears.
				if (await LoadUnitState() == ExerciseStateType.notanswered) {
					var prompt = await NavigationService.Navigate<PromptConfirmViewModel, PromptPageData,
						PromptPageData>(new PromptPageData(TipType.DoHomework, null));
					if (prompt.Type == TipType.DoHomework) {
						if (prompt.Result) {
							// ExerciseViewModel gets Items null here, so the list is only loaded
							// locally when it is still empty.
							if (ExercisesList == null || ExercisesList.Count == 0)
								LoadWorkbook();
							await NavigationService.Navigate<ExerciseViewModel, HomeworkType>(
								new HomeworkType {
									Type = 1,
									CourseID = _courseId,
									UnitID = _unitId,
									StartIndex = 0,
									Items = null
								});
							// Waits 500 ms after coming back from the exercise page, then forces
							// portrait.
							await Task.Delay(500);
							DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
						}
						else {
							await Close();
						}
					}
				}
				else {
					LoadWorkbook();
				}
			});
		}

		private async Task<ExerciseStateType> LoadUnitState() {
			var result = await RestService.SendRequest(new Dictionary<string, string> {
				{"uid", _unitId.ToString()}
			}, "homework", "teacher_completed");
			if (result.Code == RequestResultCode.Success) {
				// "0" means the unit's homework has not been done; any other reply is treated as
				// done.
				NeedDoHomework = result.Data.ToString() == "0";
				return NeedDoHomework ? ExerciseStateType.notanswered : ExerciseStateType.assigned;
			}

			await DisplayAlert("", result.Data.ToString(), "确定");
			return ExerciseStateType.notanswered;
		}

		private async void LoadWorkbook()
		{
			// Runs the database reads on a pool thread, waiting on each with .Result.
			ExercisesList = await Task.Run(() =>
			{
				var db = DbHelper.DB as TeacherDbHelper;
				var list = new List<ExerciseItem>();
				var titles = db.GetTitleListFromUnit(_unitId).Result;
				// Each saved data entry is cast to TitleId so it can be matched by subtitle_id.
				var assignedTitles = SendData.SendHomeworkData.Workbook.data.Select(x => x as TitleId).ToList();
				foreach (var title in titles)
				{
					var subs = db.GetSubTitleListFromTitleId(title.Id).Result;
					foreach (var exercise in subs)
					{
						var state = ExerciseStateType.assignable;
						if (NeedDoHomework)
						{
							state = ExerciseStateType.notanswered;
						}
						else
						{
							// Only subtitles already saved in Workbook.data start as assigned; the
							// rest stay assignable.
							if (assignedTitles.Any(x => x.subtitle_id == exercise.Id)) state = ExerciseStateType.assigned;
						}

						list.Add(new ExerciseItem
						{
							TitleID = title.Id,
							ID = exercise.Id,
							ExerciseIcon = CommonConstant.RESOURCE_PATH_WORKBOOK + exercise.Thumb,
							ExerciseTitle = title.Description,
							ExerciseState = state
						});
					}
				}

				return list;
			});
		}

		public ICommand OpenExerciseItemCommand => new FreshAwaitCommand(async (item, tcs) =>
		{
			var exerciseItem = item as ExerciseItem;
			if (exerciseItem != null)
			{
				// StartIndex is the tapped item's position; while homework is pending no item list
				// is passed.
				var result = await NavigationService.Navigate<ExerciseViewModel, HomeworkType, object>(
					new HomeworkType
					{
						Type = 1,
						CourseID = _courseId,
						UnitID = _unitId,
						StartIndex = ExercisesList.IndexOf(exerciseItem),
						Items = NeedDoHomework?null:ExercisesList
					});
				await Task.Delay(500);
				DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
				if (result is List<ExerciseItem>)
				{
					if (NeedDoHomework)
					{
						var temp = result as List<ExerciseItem>;
						// Copies each returned state onto the item at the same index.
						for (var i = 0; i < temp.Count; i++)
						{
							ExercisesList[i].ExerciseState = temp[i].ExerciseState;
						}
					}
					
					// Counts the assigned items, so three assigned gives "3" followed by the
					// label; homework is then marked as done.
					HeaderInfo =ExercisesList.Count(x => x.ExerciseState == ExerciseStateType.assigned) + " 选中";
					NeedDoHomework = false;
				}
			}

			tcs.SetResult(true);
		});

		public ICommand ClosedCommand => new FreshAwaitCommand(
			async (a, b) =>
		{
			UpdateCustomState();
			await Close();
			b.SetResult(true);
		});

		public ICommand SendToClassButtonCommand=> 
			new FreshAwaitCommand(async (item,tcs) =>
		{
			// True only when the list is loaded and has at least one assigned item.
			var selected = ExercisesList != null && ExercisesList.Any(x => x.ExerciseState == ExerciseStateType.assigned);
			if (SendData.SendHomeworkData.Workbook.AttachData.IsSelected)
			{
				if (!selected)
				{
					await DisplayAlert("错误", "您选择了自定义习题，但没有指定题目", "确定");
					tcs.SetResult(true);
					return;
				}
			}
			else if (selected)
			{
				// Assigning any item without the custom flag turns the flag on.
				SendData.SendHomeworkData.Workbook.AttachData.IsSelected = true;
			}
			// Saves the selection before closing, so SendToClassViewModel sees the current
			// Workbook.data.
			UpdateCustomState();
			await Close();
			await NavigationService.Navigate<SendToClassViewModel>();
			tcs.SetResult(true);
		});

		private void UpdateCustomState()
		{
			// Before the list is loaded, the saved data is left unchanged.
			if (ExercisesList == null)
			{
				return;
			}
			var info = SendData.SendHomeworkData.Workbook;
			info.data.Clear();
			// Stores each assigned item as a title_id and subtitle_id pair.
			info.data.AddRange(
				ExercisesList.Where(x => x.ExerciseState == ExerciseStateType.assigned).Select(x=>new TitleId{title_id = x.TitleID, subtitle_id = x.ID}));
		}
	}
}
