/*
 * Shows a teacher one student's details within a class: a ranking report, a remark name the
 * teacher can edit, and commands to message the student, share the report, or view the student's
 * homework and mistakes. Prepare must run first, because it sets the class id and the Student that
 * the report request and the navigation, message, share and rename commands read. Initialize then
 * loads the report in the background. That response also fills StudentOtherName and _reportId,
 * which the rename and share commands use later. IsModifyName switches the view between ranking
 * mode and name editing and drives TitleName.
 */
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Interface;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using Wellavio.Shared.Model.DB;
using MvvmCross.Navigation;

namespace Wellavio.Teacher.Core
{
    public class StudentInformationViewModel : NavigateViewModelBase<List<object>>, IShareResultCallback, ISessionClosedCallback
    {
        /// <summary>
        /// Filled in Prepare with two fixed hex colours for the view to bind.
        /// </summary>
        List<Color> colors;

        public List<Color> Colors
        {
            get => colors;
            set
            {
                if (Equals(Colors, value))
                    return;
                colors = value;
                RaisePropertyChanged(() => Colors);
            }
        }

        /// <summary>
        /// Starts as the ranking caption ("我的排行", my ranking), and the IsModifyName setter swaps it
        /// with the rename caption.
        /// </summary>
        string titleName = "我的排行";

        public string TitleName
        {
            get => titleName;
            set
            {
                if (string.Equals(titleName, value, StringComparison.Ordinal))
                    return;
                titleName = value;
                RaisePropertyChanged(() => TitleName);
            }
        }


        StudentInfo student;
        string _studentOtherName;
        StudentReportData _studentReport;
        bool _isModifyName;
        /// <summary>
        /// Set once in Prepare and sent as "cid" in the report, comment and homework requests.
        /// </summary>
        int _classId;
        /// <summary>
        /// Taken from the report response and stays 0 until then. SharedCommnand treats 0 or less
        /// as "no report to share".
        /// </summary>
        int _reportId;

        public StudentInfo Student
        {
            get => student;
            set
            {
                if (Equals(student, value))
                    return;
                student = value;
                // Also raises a change for SendMessageButtonCommand, so bindings fetch a fresh
                // command object whenever the student changes.
                RaisePropertyChanged(() => SendMessageButtonCommand);
                RaisePropertyChanged(() => Student);
            }
        }

        public string StudentOtherName
        {
            get => _studentOtherName;
            set
            {
                if (string.Equals(_studentOtherName, value, StringComparison.Ordinal))
                    return;
                _studentOtherName = value;
                // Same re-raise as in Student, because the message command passes StudentOtherName
                // as the display name.
                RaisePropertyChanged(() => SendMessageButtonCommand);
                RaisePropertyChanged(() => StudentOtherName);
            }
        }

        public StudentReportData StudentReport
        {
            get => _studentReport;
            set
            {
                if (Equals(_studentReport, value))
                    return;
                _studentReport = value;
                RaisePropertyChanged(() => StudentReport);
            }
        }

        public bool IsModifyName
        {
            get { return _isModifyName; }
            set
            {
                if (_isModifyName != value)
                {
                    _isModifyName = value;
                    RaisePropertyChanged(() => IsModifyName);

                    // Only a real change of the flag reaches here. Entering edit mode sets the
                    // caption to "修改昵称" (edit nickname), and leaving it restores the ranking
                    // caption.
                    TitleName = _isModifyName ? "修改昵称" : "我的排行";
                }
            }
        }

        /// <summary>
        /// Fetches the student's info for this class and turns it into StudentReport. As side
        /// effects it also sets StudentOtherName and _reportId.
        /// </summary>
        async void LoadReport()
        {
            StudentReport = await Task.Run(() =>
             {
                 // Runs inside Task.Run, so waiting on the request with .Result blocks a pool
                 // thread rather than the caller.
                 var rr = RestService.SendRequest(new Dictionary<string, string>()
                {
                    {"sid",Student.Id },
                    {"cid",_classId.ToString() }
                }, "class", "student_info", false).Result;
                 if (rr.Code == RequestResultCode.Success)
                 {
                     // The payload's report member is itself a JSON string, so it is parsed twice:
                     // first into this anonymous shape, then into StudentReportData.
                     var data = new { name = string.Empty, remark = string.Empty, report_id = 0, report = string.Empty };
                     var obj = JsonConvert.DeserializeAnonymousType(rr.Data.ToString(), data);
                     if (obj != null)
                     {
                         // Set on the background thread before the report is returned. If the
                         // server sends no report_id, _reportId stays 0.
                         StudentOtherName = obj.remark;
                         _reportId = obj.report_id;
                         if (!string.IsNullOrEmpty(obj.report))
                         {
                             return JsonConvert.DeserializeObject<StudentReportData>(obj.report);
                         }
                     }
                 }
                 // A failure code, a null payload or an empty report string each yields an empty
                 // StudentReportData instead of null.
                 return new StudentReportData();
             });
        }

        public StudentInformationViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// Expects parameter[0] to be convertible to an int class id and parameter[1] to be a
        /// StudentInfo. Student.Remark seeds the editable name before the report arrives.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            _classId = Convert.ToInt32(parameter[0]);
            Student = parameter[1] as StudentInfo;
            StudentOtherName = Student.Remark;
            Colors = new List<Color>();
            Colors.Add(Color.FromHex("#2BB5DA"));
            Colors.Add(Color.FromHex("#FED52F"));
        }
        public override Task Initialize()
        {
            // LoadReport is async void and is not awaited. Initialize therefore finishes at once,
            // and the report shows up later through property changes.
            LoadReport();
            return base.Initialize();
        }

        async void CloseWin()
        {
            // Student is cleared and a collection forced only after Close has completed.
            await Close();
            Student = null;
            GC.Collect();
        }

        public void OnStart(object obj)
        {
        }

        public void OnWXSuccess(object obj)
        {
            // Both the WeChat-style and QQ-style success callbacks route into OnSuccess, so each
            // shows the same toast.
            OnSuccess(obj);
        }

        public void OnQQSuccess(int p0, int p1, object obj)
        {
            OnSuccess(obj);
        }

        public void OnCancel(object obj)
        {
        }

        public void OnException(string ex)
        {
            ToastManager.ShowError("分享失败:" + ex);
        }

        public void OnFailed(int code)
        {
            ToastManager.ShowError("分享失败:" + code);
        }

        public void OnSuccess(object obj)
        {
            ToastManager.ShowNormal("分享成功");
        }

        public void OnSessionClosed(string account)
        {
            // Forwards the closed session's account to GlobalData with the flag true.
            GlobalData.Current.RaiseReadMessage(account, true);
        }

        public void OnCommentComplete(string id, string comment)
        {
            // Null or empty comments are dropped. Otherwise the answer is posted with the class id
            // without awaiting, so its result is not checked.
            if (!string.IsNullOrEmpty(comment))
                RestService.SendRequest(new Dictionary<string, string>()
                {
                    {"id",id },
                    {"content",comment},
                    {"cid",_classId.ToString() }
                }, "homework", "title_answer", false);

        }

        public ICommand HomeworkCompleteCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The homework page receives a two-item array: student id first, then class
                    // id.
                    await NavigationService.Navigate<StudentHomeworkCompleteViewModel, string[]>(new string[]{
                    Student.Id, _classId.ToString()
                });
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand SendMessageButtonCommand
        {
            get
            {
                return new FreshAwaitCommand((item, tcs) =>
                {
                    // Passes this view model as the callback object and the current
                    // StudentOtherName as the name to show for the session.
                    DependencyService.Get<IMessagingManager>().StartP2PSession(Student.Id, null, this, StudentOtherName);
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand MistakesButtonCommand
        {
            get
            {
                return new FreshAwaitCommand(async (item, tcs) =>
                {
                    var pms = new List<object>()
                    {
                        false, // clickable 是否可点击现有的错题
                        Student.Id,// sid 学生Id
                    };
                    await NavigationService.Navigate<MistakeRecorderViewModel, List<object>>(pms);
                    tcs.SetResult(true);
                });
            }
        }

        public Command LabelTappedCommand => new Command(() =>
        {
            // Goes through the IsModifyName setter, so the title switches to the rename caption
            // too.
            IsModifyName = true;
        });

        public ICommand SharedCommnand
        {
            get
            {
                return new FreshAwaitCommand(async (item, tcs) =>
                {
                    // For example, report_id 0 from the server, or a tap before LoadReport has
                    // finished, shows the no-report prompt and makes no request.
                    if (_reportId > 0)
                    {
                        // Awaits the request inside the async handler.
                        var rr = await RestService.SendRequest(new Dictionary<string, string>()
                        {
                            {"id",_reportId.ToString() },
                            {"name",Student.Name }
                        }, "share", "share_report", false);
                        if (rr.Code == RequestResultCode.Success)
                        {
                            var dat = new { url = string.Empty, message = string.Empty };
                            var data = JsonConvert.DeserializeAnonymousType(rr.Data.ToString(), dat);
                            // This view model is passed as the share callback, so the
                            // IShareResultCallback methods above report the outcome.
                            DependencyService.Get<IThirdPartySharing>().OpenShare(data.url, data.message, this);
                        }
                        else
                            await DisplayAlert("错误", rr.Data.ToString(), "确定");
                    }
                    else
                        await DisplayAlert("提示", "该学生暂时没有报告可以分享", "确定");
                    tcs.SetResult(true);
                });
            }
        }

        public Command ConfirmCommand => new Command(async () =>
        {
            // A null StudentOtherName, for example when the server returned no remark, counts as empty.
            var name = StudentOtherName?.Trim();
            // A failed check returns before IsModifyName is reset, so the teacher stays in edit
            // mode to correct the name.
            if (string.IsNullOrEmpty(name) || !CommonConstant.CheckName(name))
            {
                await DisplayAlert("错误", "修改的学生名不正确！", "确定");
                return;
            }

            // Sends the trimmed name; for example, "  Amy " is posted as "Amy".
            var rr = await RestService.SendRequest(new Dictionary<string, string>()
            {
                 {"name",name },
                 {"uid",Student.Id }
            }, "class", "remark_user", false);
            if (rr.Code == RequestResultCode.Success)
            {
                ToastManager.ShowNormal("修改学生名成功！");
                Student.Remark = StudentOtherName;
            }
            else
            {
                await DisplayAlert("错误", rr.Data.ToString(), "确定");
            }
            // Reached after both success and a server error, so edit mode ends either way.
            IsModifyName = false;

        });

        public Command MedalBackCommand => new Command(() =>
        {
            // Leaves edit mode without sending anything. StudentOtherName keeps whatever text was
            // typed.
            IsModifyName = false;
        });

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand((a, b) =>
                {
                    // CloseWin is async void, so the command reports completion before the close
                    // has finished.
                    CloseWin();
                    b.SetResult(true);
                });
            }
        }
    }

}
