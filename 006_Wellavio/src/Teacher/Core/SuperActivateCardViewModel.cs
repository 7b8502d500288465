/*
 * Popup that recharges a student's course with an activation card and, once that succeeds, adds
 * the student to a class. Prepare must supply three ids in this order: student, course, class. The
 * card comes either from a typed number and password or from a scanned card QR code. Both paths
 * send a student recharge request, and only a successful recharge leads to DoAddStudent, which
 * posts the add-student request and closes the popup.
 */
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using MvvmCross.Navigation;

namespace Wellavio.Teacher.Core
{
    public class SuperActivateCardViewModel : PopupNavigateViewModelBase<List<string>>
    {
        string _studentId, _courseId, _classId;

        /// <summary>
        /// Starts as an empty string, so ConfirmCommand can trim it even before any input.
        /// </summary>
        string activeCard = string.Empty;

        public string ActiveCard
        {
            get => activeCard;
            set
            {
                if (string.Equals(activeCard, value, StringComparison.Ordinal))
                    return;
                activeCard = value;
                RaisePropertyChanged(() => ActiveCard);
            }
        }

        string activeCardPassword = string.Empty;

        public string ActiveCardPassword
        {
            get => activeCardPassword;
            set
            {
                if (string.Equals(activeCardPassword, value, StringComparison.Ordinal))
                    return;
                activeCardPassword = value;
                RaisePropertyChanged(() => ActiveCardPassword);
            }
        }

        public SuperActivateCardViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(List<string> parameter)
        {
            _studentId = parameter[0];
            _courseId = parameter[1];
            _classId = parameter[2];
        }

        public ICommand ConfirmCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Whitespace-only input counts as empty; for example, "  " trims to "", which
                    // shows the error toast and sends no request.
                    var r = ActiveCard.Trim();
                    var s = ActiveCardPassword.Trim();

                    if (string.IsNullOrEmpty(r) || string.IsNullOrEmpty(s))
                    {
                        ToastManager.ShowError("请输入正确的卡号和卡密");
                        tcs.SetResult(true);
                        return;
                    }
                    var rr = await RestService.SendRequest(new Dictionary<string, string>()
                {
                    {"sid", _studentId },
                    {"course",_courseId.ToString() },
                    {"cid", r},
                    {"cpw", s}
                }, "student", "recharge", false);

                    if (rr.Code == RequestResultCode.Success)
                    {
                        // DoAddStudent is async void and is not awaited, so the command completes
                        // before the add request returns.
                        DoAddStudent();
                    }
                    else
                    {
                        await DisplayAlert("错误", rr.Data.ToString(), "确定");
                    }

                    tcs.SetResult(true);
                });
            }
        }

        public ICommand ScanCardCommand
        {
            get
            {
                return new FreshAwaitCommand(async (args, tcs) =>
                {
                    // A cancelled scan (null result) or a code of another type does nothing; only
                    // a Card code reaches the confirmation dialog.
                    var result = await NavigationService.Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.Card);
                    if (result != null && result.CodeType == QRCodeType.Card)
                    {
                        var t = await DisplayAlert("提示", "确定用该卡号为该同学开卡吗？", "开卡", "取消");
                        if (t)
                        {
                            // The scan path sends the code content under "code" instead of the
                            // card number and password.
                            var rr = await RestService.SendRequest(new Dictionary<string, string>()
                            {
                                {"sid", _studentId },
                                {"code", result.CodeContent },
                                {"course",_courseId.ToString() }
                            }, "student", "recharge", false);

                            if (rr.Code == RequestResultCode.Success)
                            {
                                DoAddStudent();
                            }
                            else
                            {
                                await DisplayAlert("错误", rr.Data.ToString(), "确定");
                            }
                        }
                    }

                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// Sends ope "1" with the student and class ids. Success needs both a success code and a
        /// data value of exactly "0". A success code with any other data shows the failure toast,
        /// and a failure code shows the server's message.
        /// </summary>
        public async void DoAddStudent()
        {
            var r = await RestService.SendRequest(new Dictionary<string, string>()
                    {
                       { "uid", _studentId },
                       { "ope", "1" },
                       {"cid",_classId.ToString() }
                    }, "class", "man_student", false);

            if (r.Code == RequestResultCode.Success)
            {
                if (r.Data.ToString() == "0")
                {
                    ToastManager.ShowNormal("学生添加成功！");
                    // Notifies class-list listeners and, if it is set, the static refresh hook on
                    // SuperClassInfoViewModel before closing.
                    GlobalData.Current.RaiseClassListChanged(0, false);
                    SuperClassInfoViewModel.RefurbishClassList?.Invoke();
                    await Close();
                }
                else
                    ToastManager.ShowNormal("学生添加失败！");
            }
            else
                await DisplayAlert("", r.Data.ToString(), "确定");
        }

        public ICommand CancelCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Closes without recharging or adding the student.
                    await Close();
                    tcs.SetResult(true);
                });
            }
        }

    }
}
