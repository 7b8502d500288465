/*
 * Popup view model that lists one student's homework completion records for a class and lets the
 * teacher send that student a reminder. Prepare stores the student and class ids, and Initialize
 * starts loading without awaiting it. The request runs on a worker thread, fills in missing names,
 * allows reminders only for incomplete items and sorts the records. An empty result shows a
 * message instead of a list. A successful reminder disables hints on every listed item, and these
 * Hintable flags are the only state the commands share with the loaded list.
 */
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class StudentHomeworkCompleteViewModel : PopupNavigateViewModelBase<string[]>
    {
        private string _studentId = string.Empty;
        private string _classId = string.Empty;

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        public bool ShowMessage
        {
            get { return _showMessage; }
            set
            {
                if (_showMessage == value) return;
                _showMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }
        public string Message
        {
            get { return _message; }
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal)) return;
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }
        public List<StudentHomeworkCompleteItem> HomeworkCompleteItems
        {
            get { return _homeworkCompleteItems; }
            set
            {
                // List equality is by reference, so assigning the same list instance raises no
                // change.
                if (Equals(HomeworkCompleteItems, value)) return;
                _homeworkCompleteItems = value;
                RaisePropertyChanged(() => HomeworkCompleteItems);
            }
        }

        #region 已布置作业信息
        private List<StudentHomeworkCompleteItem> _homeworkCompleteItems;
        /// <summary>
        /// Loading starts true so the busy state shows before Initialize has begun the request.
        /// </summary>
        private bool _isLoading = true;
        private string _message = string.Empty;
        private bool _showMessage;
        #endregion

        public StudentHomeworkCompleteViewModel(IMvxNavigationService service)
            : base(service)
        {

        }

        /// <summary>
        /// Expects at least two entries: index 0 is the student id and index 1 is the class id.
        /// </summary>
        public override void Prepare(string[] parameter)
        {
            _studentId = parameter[0];
            _classId = parameter[1];
        }
        public override Task Initialize()
        {
            // Loading runs without being awaited, and IsLoading reports its progress to the view.
            LoadHomeworkDetails(_studentId, _classId);
            return base.Initialize();
        }

        private async void LoadHomeworkDetails(string studentId, string classId)
        {
            IsLoading = true;
            var list = await Task.Run(() =>
            {
                var pas = new Dictionary<string, string>
                {
                    {"sid", studentId},
                    {"cid", classId}
                };
                // Blocking on Result is done inside Task.Run, off the UI thread.
                var ret = RestService.SendRequest(pas, "homework", "student_homework_complete", false).Result;
                if (ret.Code == RequestResultCode.Success)
				{
                    try
					{
                        if (ret.Data != null && !string.IsNullOrEmpty(ret.Data.ToString()))
						{
                            var data = JsonConvert.DeserializeObject<List<StudentHomeworkCompleteItem>>(ret.Data.ToString());
                            foreach (var item in data)
                            {
                                // A record without a note gets a generated default name built from
                                // its type, course, unit and class hour.
                                if (string.IsNullOrEmpty(item.Note))
								{
                                    item.Note = HomeworkInfo.GetDefaultName(item.Type, item.CourseId, item.UnitId,
                                            item.IsCustom, 0, item.ClassHour);
								}
                                item.Hintable = !item.IsComplete;
                            }
                            // Newest send date comes first, and records with the same date are
                            // ordered by type; SendDate 5 comes before 3, then types 1 before 2.
                            return data.OrderByDescending(x => x.SendDate)
                                .ThenBy(x => x.Type)
                                .ToList();
                        }
					}
                    catch
					{
					}
				}
                // A failed request, empty data or any exception while parsing all end with an
                // empty list.
                return new List<StudentHomeworkCompleteItem>();
            });
            HomeworkCompleteItems = list;
            // The list is never null here, so an empty result switches to the no-records message.
            if (HomeworkCompleteItems.Count == 0)
            {
                ShowMessage = true;
                Message = "暂时没有相关记录";
            }
            IsLoading = false;
        }

        #region Commands
        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (o, tcs) =>
                {
                    await this.Close();
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand HintCommand
        {
            get
            {
                return new FreshAwaitCommand(async (param, tcs) =>
                {
                    var item = param as StudentHomeworkCompleteItem;
                    // A missing item or one already reminded completes at once without a request.
                    if (item is null || !item.Hintable)
					{
                        tcs.SetResult(true);
                        return;
                    }
                    var ret = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "uid", _studentId },
                        { "cid", _classId },
                        { "hid", item.PartsId.ToString() },
                    }, "class", "hint_student");
                    if (ret.Code == RequestResultCode.Success)
                    {
                        if (Settings.SoundSwitch)
						{
                            DependencyService.Get<ISoundManager>().PlaySound("hint.mp3");
						}
                        // After one success, hints are disabled on every item, and each setter
                        // raises a change so bound buttons update.
                        HomeworkCompleteItems.ForEach(x => x.Hintable = false);
                        ToastManager.ShowNormal("提醒成功");
                    }
                    else
                    {
                        // On failure the server's Data text is shown as the error toast.
                        ToastManager.ShowError(ret.Data.ToString());
                    }
                    tcs.SetResult(true);
                });
            }
        }
        #endregion
    }
}
