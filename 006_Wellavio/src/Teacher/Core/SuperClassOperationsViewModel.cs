/*
 * Lets a teacher manage one class: rename it, add a student found by phone number or QR scan, and
 * remove the selected students. Prepare must run first, because it reads the class detail and the
 * student list from the navigation parameter and subscribes RefurbishList to the static UpdataList
 * delegate. ClosedCommand reverses that subscription. Each command is built from server requests
 * through RestService, and prompts through NavigationService or DisplayAlert. Successful edits are
 * announced through GlobalData and SuperClassInfoViewModel.RefurbishClassList.
 */
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Teacher.Core.Models;

namespace Wellavio.Teacher.Core
{
    public class SuperClassOperationsViewModel : NavigateViewModelBase<System.Collections.Generic.List<object>>
    {
        public SuperClassOperationsViewModel (IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        /// <summary>
        /// Static, so it is shared by every instance; any code holding it can push a fresh student
        /// list into each subscribed view model.
        /// </summary>
        public static Action<ObservableCollection<StudentInfo>> UpdataList;
        private string _studentTelephone = "";

        public string StudentTelephone
        {
            get { return _studentTelephone; }
            set
            {
                if (string.Equals(_studentTelephone, value, StringComparison.Ordinal))
                { return; }
                _studentTelephone = value;
                RaisePropertyChanged(() => StudentTelephone);
            }
        }
        private bool _isDoCommandValue = false;
        /// <summary>
        /// Private but still raises change notification; DeleteStudentCommand resets it to false
        /// when it finishes.
        /// </summary>
        private bool _isDoCommand
        {
            get => _isDoCommandValue;
            set
            {
                if (_isDoCommandValue == value)
                { return; }
                _isDoCommandValue = value;
                RaisePropertyChanged(() => _isDoCommand);
            }
        }

        Models.SuperClassDetail _classInfo;
        public Models.SuperClassDetail ClassInfo
        {
            get => _classInfo;
            set
            {
                if (Equals(_classInfo, value))
                { return; }
                _classInfo = value;
                RaisePropertyChanged(() => ClassInfo);
            }
        }


        string _className;
        public string ClassName
        {
            get => _className;
            set
            {
                if (string.Equals(_className, value, StringComparison.Ordinal))
                { return; }
                _className = value;
                RaisePropertyChanged(() => ClassName);
            }
        }


        ObservableCollection<StudentInfo> _studentList;
        public ObservableCollection<StudentInfo> StudentList
        {
            get => _studentList;
            set
            {
                // ObservableCollection does not override Equals, so this compares references, and
                // assigning the same collection again raises no notification.
                if (Equals(StudentList, value))
                { return; }
                _studentList = value;
                RaisePropertyChanged(() => StudentList);
            }
        }

        /// <summary>
        /// The parameter is positional: index 0 must be a SuperClassDetail and index 1 the student
        /// collection. A null or mismatched index 0 makes ClassInfo null, and reading ClassName
        /// then throws.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            ClassInfo = parameter[0] as Models.SuperClassDetail;
            StudentList = parameter[1] as ObservableCollection<StudentInfo>;
            ClassName = ClassInfo.ClassName;

            UpdataList += RefurbishList;
        }

        public void RefurbishList(ObservableCollection<StudentInfo> list)
        {
            // Copies the incoming list into a new collection, so the setter sees a different
            // reference and always notifies the view.
            StudentList = new ObservableCollection<StudentInfo>(list);
        }

        /// <summary>
        /// Being an expression-bodied property, this and the other commands create a new command
        /// object on every read.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {

            await Close();
            // Selection flags are cleared only after Close returns; the handler is removed
            // afterwards, so the list can still be refreshed until then.
            foreach (var item in StudentList)
            {
                item.IsSelected = false;
            }
            UpdataList -= RefurbishList;
            b.SetResult(true);
        });


        public ICommand ResetClassNameCommand => new FreshAwaitCommand(async (s, t) =>
        {
            // Nothing is sent when the name is unchanged, and every path ends by completing t.
            if (ClassInfo != null && ClassName != ClassInfo.ClassName)
            {
                // Rejects empty or whitespace-only names, as well as any name
                // CommonConstant.CheckName refuses.
                if (string.IsNullOrEmpty(ClassName) || ClassName.Trim() == "" || !CommonConstant.CheckName(ClassName))
                {
                    ToastManager.ShowError("班级名长度不符合要求(2-15个字符)");
                    t.SetResult(true);
                    return;
                }
                var result = await RestService.SendRequest(new Dictionary<string, string>()
                {
                    { "ope", "1" },
                    {"name", ClassName },
                    { "id", ClassInfo.Id.ToString() }
                }, "class", "edit");
                if (result.Code == RequestResultCode.Success)
                {
                    ToastManager.ShowNormal("修改班级名成功" + result.Data.ToString());
                    GlobalData.Current.RaiseClassListChanged(ClassInfo.Id);
                    // Syncing the stored name means a repeat invocation with the same text sends
                    // no further request.
                    ClassInfo.ClassName = ClassName;
                }
                else
                {
                    await DisplayAlert("错误", "修改班级名失败:" + result.Data.ToString(), "确定");
                    // On failure the edit box reverts to the last name the server accepted.
                    ClassName = ClassInfo.ClassName;
                }
            }

            t.SetResult(true);
        });


        public ICommand ScanStudentCommand => new FreshAwaitCommand(async (args, tcs) =>
        {
            var result = await NavigationService
                .Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.UserAccount);
            // A cancelled scan returns null, and a code of another type is ignored.
            if (result != null && result.CodeType == QRCodeType.UserAccount)
            {
                StudentTelephone = result.CodeContent;
                // Executes a fresh SearchCommand without awaiting it, so this command completes
                // before the search finishes.
                SearchCommand.Execute(null);
            }

            tcs.SetResult(true);
        });

        public ICommand SearchCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            #region
            // A blank number ends the search silently. An invalid mobile number shows an alert
            // instead.
            if (StudentTelephone.Trim() == string.Empty)
            {
                tcs.SetResult(true);
            }
            else if (!CommonConstant.CheckMobilephone(StudentTelephone.Trim()))
            {
                await DisplayAlert("错误", "请输入正确的手机号！", "确定");
                tcs.SetResult(true);
            }
            else
            {
                var requestresul = await RestService.SendRequest(new Dictionary<string, string>()
                {
                    { "account" , StudentTelephone }
                }, "student", "search");

                if (requestresul.Code == RequestResultCode.Success)
                {
                    // Serves only as the shape for DeserializeAnonymousType: the response fields
                    // head_url, name, id and gender, read as strings.
                    var sdaa = new { head_url = "", name = "", id = "", gender = "" };
                    sdaa = JsonConvert.DeserializeAnonymousType(requestresul.Data.ToString(), sdaa);
                    if (sdaa != null)
                    {
                        PersonInfo personInfo = new PersonInfo();
                        // An empty head_url falls back to the bundled default avatar image.
                        personInfo.Avatar = string.IsNullOrEmpty(sdaa.head_url) ? "grxx_tx.png" : sdaa.head_url;
                        personInfo.Name = sdaa.name;

                        // Shows a confirmation page whose data list holds a title string followed
                        // by the PersonInfo, and waits for the user's answer.
                        var result1 = await NavigationService
                            .Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(
                                new SuperPromptPageData(SuperTipType.Add,
                                    new System.Collections.Generic.List<object>() { "确认添加学生", personInfo }));
                        // Proceeds only if the user confirmed and the page returned the Add type.
                        if (result1.Result && result1.Type == SuperTipType.Add)
                        {
                            // ope "1" adds the user with id uid to the class cid;
                            // DeleteStudentCommand sends ope "0" to the same endpoint to remove.
                            var requestresule = await RestService.SendRequest(new Dictionary<string, string>()
                            {
                                { "uid", sdaa.id },
                                {"ope", "1" },
                                { "cid", ClassInfo.Id.ToString() }
                            }, "class", "man_student");

                            if (requestresule.Code == RequestResultCode.Success)
                            {
                                // ActivateCard is async void and is not awaited, so tcs below
                                // completes while card activation may still be open.
                                ActivateCard(sdaa.id);
                            }
                            else
                            {
                                await DisplayAlert("", requestresule.Data.ToString(), "确定");
                            }
                        }
                        ///增加学生
                    }
                    sdaa = null;
                }
                else
                {
                    await DisplayAlert("", requestresul.Data.ToString(), "确定");
                }
                tcs.SetResult(true);

            }
            #endregion
        });



        /// <summary>
        /// Passes [student id, course id, class id] to the activation page and clears the search
        /// box only after that navigation returns.
        /// </summary>
        public async void ActivateCard(string id)
        {
            List<string> list = new List<string> { id, ClassInfo.CourseId.ToString(), ClassInfo.Id.ToString() };
            await NavigationService.Navigate<SuperActivateCardViewModel, List<string>>(list);
            StudentTelephone = "";

        }

        public ICommand DeleteStudentCommand => new FreshAwaitCommand(async (s, t) =>
                {
                    string _ids = "";
                    foreach (var item in StudentList)
                    {
                        if (item.IsSelected)
                        {
                            // Builds a comma-separated id string. For example, selected ids 3 and
                            // 7 give "3,7," and TrimEnd turns it into "3,7".
                            _ids += item.Id + ",";
                        }
                    }
                    _ids = _ids.TrimEnd(',');
                    // With no selection the user is told so, and no request is sent.
                    if (_ids == "")
                    {
                        await DisplayAlert("错误", "没选中任何学生", "确定");
                        t.SetResult(true);
                        return;
                    }

                    // The four-argument DisplayAlert returns true only when the user picks the
                    // confirming button.
                    if (await DisplayAlert("提示", "您确定要从选中同学？删除后再次加入班级需要重新开卡", "确定", "取消"))
                    {
                        var result = await RestService.SendRequest(new Dictionary<string, string>() { { "uid", _ids },
                    {"ope","0" },
                    {"cid",ClassInfo.Id.ToString() },
                }, "class", "man_student");
                        if (result.Code == RequestResultCode.Success)
                        {
                            // Passes 0 rather than a class id, unlike the rename path. It also
                            // triggers the static class-list refresh, whose handler, if any, is
                            // set elsewhere.
                            GlobalData.Current.RaiseClassListChanged(0);
                            SuperClassInfoViewModel.RefurbishClassList?.Invoke();

                        }
                        else
                        {
                            await DisplayAlert("", result.Data.ToString(), "确定");
                        }
                    }
                    t.SetResult(true);
                    _isDoCommand = false;
                });
    }
}
