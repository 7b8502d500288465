/*
 * Drives a password-recovery screen in three steps: request an SMS code for a phone number, have
 * the server check that code, then submit a new password. SendCodeCommand records the number the
 * code went to in _verifiedName. It also starts a one-second timer whose callback counts down the
 * send button caption and blocks resends until the count runs out. VerifyCodeCommand refuses to
 * run until a code has been sent and the number is unchanged. ConfirmCommand submits the reset for
 * _verifiedName rather than for the phone field as it then reads. A successful reset stores that
 * number as the last username and closes the screen with true; the back button closes it with
 * false.
 */
using System;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using System.Windows.Input;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    ///     找回密码ViewModel
    /// </summary>
    public class GetbackPasswordViewModel : NavigateViewModelBase<string,bool>
    {
        public GetbackPasswordViewModel(IMvxNavigationService service):base(service) { }

        /// <summary>
        /// A non-empty navigation argument prefills the phone field; null or empty leaves it at
        /// string.Empty.
        /// </summary>
        public override void Prepare(string parameter)
        {
            if (!string.IsNullOrEmpty(parameter))
            {
                PhoneNumber = parameter;
            }
        }

        /// <summary>
        ///     定时器
        /// </summary>
        private CustomTimer _buttonTimer;

        /// <summary>
        /// Seconds left in the resend countdown. It is set to 60 on a successful send, decremented
        /// by SendCode_OnTimer, and ends at -1 when the timer stops.
        /// </summary>
        private int _timerCounter;


        /// <summary>
        /// Turned true only when check_msg accepts the code; nothing in this class turns it back
        /// off.
        /// </summary>
        private bool _isModifyVisible;

        public bool IsModifyVisible
        {
            get => _isModifyVisible;
            set
            {
                if (_isModifyVisible == value)
                {
                    return;
                }

                _isModifyVisible = value;
                RaisePropertyChanged(() => IsModifyVisible);
            }
        }

        /// <summary>
        /// Caption of the send button, swapped between this default and the countdown text.
        /// </summary>
        private string _sendText = "获取验证码";
        public string SendText
        {
            get => _sendText;
            set
            {
                if (string.Equals(_sendText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sendText = value;
                RaisePropertyChanged(() => SendText);
            }
        }


        /// <summary>
        /// Cleared while the countdown runs. SendCodeCommand returns at once when it is false, so a
        /// second send is ignored until the timer ends.
        /// </summary>
        private bool _isSendable = true;

        /// <summary>
        ///     是否可以发送信息
        /// </summary>
        public bool IsSendable
        {
            get => _isSendable;
            set
            {
                if (_isSendable == value)
                {
                    return;
                }

                _isSendable = value;
                RaisePropertyChanged(() => IsSendable);
            }
        }

      

        private string _phoneNumber = string.Empty;

        /// <summary>
        ///     手机号
        /// </summary>
        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phoneNumber = value;
                RaisePropertyChanged(() => PhoneNumber);
            }
        }

        private string _validText = string.Empty;

        /// <summary>
        ///     验证码
        /// </summary>
        public string ValidText
        {
            get => _validText;
            set
            {
                if (string.Equals(_validText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _validText = value;
                RaisePropertyChanged(() => ValidText);
            }
        }

        private string _newPassword = string.Empty;

        /// <summary>
        ///     新密码
        /// </summary>
        public string NewPassword
        {
            get => _newPassword;
            set
            {
                if (string.Equals(_newPassword, value, StringComparison.Ordinal))
                {
                    return;
                }

                _newPassword = value;
                RaisePropertyChanged(() => NewPassword);
            }
        }

        private string _confirmNewPassword = string.Empty;

        /// <summary>
        ///     确认新密码
        /// </summary>
        public string ConfirmNewPassword
        {
            get => _confirmNewPassword;
            set
            {
                if (string.Equals(_confirmNewPassword, value, StringComparison.Ordinal))
                {
                    return;
                }

                _confirmNewPassword = value;
                RaisePropertyChanged(() => ConfirmNewPassword);
            }
        }

        /// <summary>
        /// Phone number the last code was sent to, empty until a send succeeds. Verification
        /// compares against it, and the reset request uses it as the account.
        /// </summary>
        private string _verifiedName = string.Empty;

        /// <summary>
        /// Close is not awaited here; the completion source is set straight after the close is
        /// started, with false as the screen's result.
        /// </summary>
        public ICommand BackCommand => new FreshAwaitCommand((a, b) =>
        {
            Close(false);
            b.SetResult(true);
        });

        /// <summary>
        /// Every early return still sets the completion source so the command can finish.
        /// </summary>
        public ICommand SendCodeCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (!IsSendable)
            {
                tcs.SetResult(true);
                return;
            }

            // Trimming writes back through the setter, so the trimmed value is what is validated,
            // shown and sent.
            PhoneNumber = PhoneNumber.Trim();
            if (string.IsNullOrEmpty(PhoneNumber)|| !CommonConstant.CheckMobilephone(PhoneNumber))
            {
                await DisplayAlert("错误", "请输入正确的手机号", "确定");
                tcs.SetResult(true);
                return;
            }

            // Role "4" is sent with the account here, and the reset request sends the same role.
            var param = new Dictionary<string, string>
            {
                { "account",PhoneNumber},
                {"role","4" }
            };

            RequestResult requestResult = await RestService.SendRequest(param, "account", "send_msg");
            if (requestResult.Code != RequestResultCode.Success)
            {
                // On failure the server's Data payload is shown as the message text.
                await DisplayAlert("错误", requestResult.Data.ToString(), "确定");
                tcs.SetResult(true);
                return;
            }

            ToastManager.ShowNormal("验证码发送成功");
            _timerCounter = 60;
            SendText = $"{_timerCounter}秒后重新发送";
            // The timer is built once and reused; later sends only reset the counter and restart
            // it.
            if (_buttonTimer == null)
            {
                _buttonTimer = new CustomTimer(TimeSpan.FromSeconds(1), SendCode_OnTimer);
            }
            _buttonTimer.Start();
            IsSendable = false;
            // Recorded only after the server accepted the send, so a failed send keeps any earlier
            // number.
            _verifiedName = PhoneNumber;
            tcs.SetResult(true);
        });


        /// <summary>
        /// Unlike the other commands this uses a plain Command, so there is no completion source to
        /// set.
        /// </summary>
        public ICommand VerifyCodeCommand => new Command(async () =>
        {
            if (string.IsNullOrEmpty(_verifiedName))
            {
                await DisplayAlert("错误", "未发送验证码", "确定");
                return;
            }

            // Example: if a code is sent to one number and the field is then edited to another,
            // the request is rejected here before check_msg is called.
            if (_verifiedName != PhoneNumber)
            {
                await DisplayAlert("错误", "请使用刚刚输入的手机号码", "确定");
                return;
            }

            // The code is sent exactly as typed, with no trimming.
            var param = new Dictionary<string, string>
            {
                {"account",PhoneNumber},
                {"code",ValidText }
            };

            RequestResult requestResult = await RestService.SendRequest(param, "account", "check_msg");
            if (requestResult.Code == RequestResultCode.Success)
            {
                IsModifyVisible = true;
            }
            else
            {
                await DisplayAlert("错误", requestResult.Data.ToString(), "确定");
            }
        });


        /// <summary>
        /// Both fields are trimmed and written back before any check, so the stored values are the
        /// ones validated and compared.
        /// </summary>
        public ICommand ConfirmCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            NewPassword = NewPassword.Trim();
            ConfirmNewPassword = ConfirmNewPassword.Trim();

            if (string.IsNullOrEmpty(NewPassword) || !CommonConstant.CheckPasswordFormat(NewPassword))
            {
                await DisplayAlert("", "新密码格式错误(6-20位数字、字母)", "确定");
                tcs.SetResult(true);
                return;
            }

            if (string.IsNullOrEmpty(ConfirmNewPassword) || !CommonConstant.CheckPasswordFormat(ConfirmNewPassword))
            {
                await DisplayAlert("", "确认密码格式错误(6-20位数字、字母)", "确定");
                tcs.SetResult(true);
                return;
            }

            // Both format checks must pass first; then the two entries must match exactly, since
            // string == is an ordinal comparison.
            if (NewPassword == ConfirmNewPassword)
            {
                // The account comes from _verifiedName, the number the code was sent to, not from
                // the current phone field.
                var param = new Dictionary<string, string>
                {
                     { "role", "4" },
                    {"account",_verifiedName},
                    {"password",NewPassword }
                };
                RequestResult requestResult = await RestService.SendRequest(param, "account", "reset_password");
                if (requestResult.Code == RequestResultCode.Success)
                {
                    ToastManager.ShowNormal("密码重置成功，请登录");
                    // The completion source is set before LastUsername is set to the verified
                    // number, LastPassword is emptied and the screen closes with true.
                    tcs.SetResult(true);
                    Settings.LastUsername = _verifiedName;
                    Settings.LastPassword = string.Empty;
                    await Close(true);
                }
                else
                {
                    await DisplayAlert("错误", requestResult.Data.ToString(), "确定");
                    tcs.SetResult(true);
                }
            }
            else
            {
                await DisplayAlert("错误", "两次密码不同，请重新输入", "确定");
                tcs.SetResult(true);
            }
        });

        /// <summary>
        /// Runs on every one-second tick, and the post-decrement compares before subtracting. From
        /// 60 the first tick shows 59, and the tick at 1 shows 0. The tick at 0 takes the other
        /// path: it leaves the counter at -1, stops the timer and re-enables sending, about 61
        /// ticks after the send.
        /// </summary>
        private void SendCode_OnTimer()
        {
            if (_timerCounter-- > 0)
            {
                SendText = $"{_timerCounter}秒后重新发送";
                return;
            }

            _buttonTimer.Stop();
            IsSendable = true;
            SendText = "获取验证码";
        }
    }
}
