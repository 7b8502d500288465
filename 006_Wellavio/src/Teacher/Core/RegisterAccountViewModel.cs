/*
 * Runs a phone-number account registration in one view model, with DetailsType choosing which step
 * the view shows. SendCodeCommand checks the agreement flag and the phone format, then asks the
 * server whether the account can register. It then starts a 60-second resend countdown, requests
 * an SMS code and records the number in _verifiedName. NextStepCommand moves DetailsType from 0 up
 * to 3: it verifies the code, checks the passwords locally, creates the account, and finally
 * closes with true. AgreementCommand opens the agreement popup and sets IsAgreementConfirm from
 * its result.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Mvx = MvvmCross.Forms;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class RegisterAccountViewModel : NavigateViewModelResultBase<bool>
    {
        #region Members

        /// <summary>
        /// Created on the first successful send and reused afterwards. It calls SendCode_OnTimer
        /// once a second.
        /// </summary>
        CustomTimer _buttonTimer;
        /// <summary>
        /// Seconds left before another code can be requested. SendCodeCommand resets it to 60 on
        /// each send.
        /// </summary>
        int _timerCounter;
        //必须要验证的手机号
        string _verifiedName = string.Empty;
        string _phoneNumber = "";
        string _validText = string.Empty;
        /// <summary>
        /// Backing field of UserName.
        /// </summary>
        string _correctYearName = string.Empty;
        string _newPassword = string.Empty;
        string _confirmNewPassword = string.Empty;
        int _detailsType;
        #endregion

        #region Propertys

        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                // Ordinal comparison means setting the same text again raises no change
                // notification. The other setters here follow the same pattern.
                if (string.Equals(_phoneNumber, value, System.StringComparison.Ordinal)) return;

				_phoneNumber = value;
				RaisePropertyChanged(() => PhoneNumber);
            }
        }

        public string ValidText
        {
            get => _validText;
            set
            {
                if (string.Equals(_validText, value, System.StringComparison.Ordinal)) return;

				_validText = value;
				RaisePropertyChanged(() => ValidText);
            }
        }

        public string UserName
        {
            get => _correctYearName;
            set
            {
                if (string.Equals(_correctYearName, value, System.StringComparison.Ordinal)) return;

				_correctYearName = value;
				RaisePropertyChanged(() => UserName);
            }
        }

        public string NewPassword
        {
            get => _newPassword;
            set
            {
                if (string.Equals(_newPassword, value, System.StringComparison.Ordinal)) return;

				_newPassword = value;
				RaisePropertyChanged(() => NewPassword);
            }
        }

        public string ConfirmNewPassword
        {
            get => _confirmNewPassword;
            set
            {
                if (string.Equals(_confirmNewPassword, value, System.StringComparison.Ordinal)) return;

				_confirmNewPassword = value;
				RaisePropertyChanged(() => ConfirmNewPassword);
            }
        }

        /// <summary>
        /// 0填写并验证手机号码；1设置密码；2设置本名；3返回登入
        /// </summary>
        public int DetailsType
        {
            get => _detailsType;
            set
            {
                if (_detailsType == value) return;

				_detailsType = value;
				RaisePropertyChanged(() => DetailsType);
            }
        }

        /// <summary>
        /// Label of the send-code button. It shows a countdown while IsSendable is false and is
        /// restored when the counter runs out.
        /// </summary>
        string _sendText = "获取验证码";
        public string SendText
        {
            get => _sendText;
            set
            {
                if (string.Equals(_sendText, value, System.StringComparison.Ordinal)) return;

				_sendText = value;
				RaisePropertyChanged(() => SendText);
            }
        }

		/// <summary>
		/// Starts true so the first request is allowed. SendCodeCommand sets it false while the
		/// countdown runs.
		/// </summary>
		bool _isSendable = true;
		public bool IsSendable
		{
			get => _isSendable; 
            set
            {
                if (_isSendable == value) return;

				_isSendable = value;
				RaisePropertyChanged(() => IsSendable);
            }
		}

		/// <summary>
		/// Set from the agreement popup result in AgreementCommand. SendCodeCommand and step 0 of
		/// NextStepCommand both refuse to go on while it is false.
		/// </summary>
		bool _isAgreementConfirm;
		public bool IsAgreementConfirm
		{
			get => _isAgreementConfirm;
			set
			{
				if (_isAgreementConfirm == value) return;

				_isAgreementConfirm = value;
				RaisePropertyChanged(() => IsAgreementConfirm);
			}
		}



		#endregion

		#region Constructors

		public RegisterAccountViewModel(IMvxNavigationService service) : base(service)
		{
			
		}
		#endregion

		#region Methods
		/// <summary>
		/// The post-decrement compares the old value. With _timerCounter at 1, the label shows 0
		/// seconds; on the next tick it sees 0, stops the timer and re-enables the button. It is
		/// also called directly after send_msg, so starting from 60 the label drops to 59 right
		/// away.
		/// </summary>
		void SendCode_OnTimer()
        {
            if (_timerCounter-- > 0)
            {
                SendText = $"{_timerCounter}秒后重新发送";
            }
            else
            {
                _buttonTimer.Stop();
                IsSendable = true;
                SendText = "获取验证码";
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Returns without doing anything while a countdown runs, so repeated taps do not request
        /// another code.
        /// </summary>
        public ICommand SendCodeCommand	=> new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (!IsSendable)
            {
                tcs.SetResult(true);
                return;
            }
			if (!IsAgreementConfirm)
			{
				await DisplayAlert("提示", "需要阅读并同意《用户服务协议》相关条款后才能注册", "确定");
				tcs.SetResult(true);
				return;
			}

            // Writes the trimmed value back, so the bound field shows it and the same value is
            // checked, sent and recorded.
            PhoneNumber = PhoneNumber.Trim();
            if (string.IsNullOrEmpty(PhoneNumber) || !CommonConstant.CheckMobilephone(PhoneNumber))
            {
                await DisplayAlert("", "请输入正确的手机号", "确定");
                tcs.SetResult(true);
                return;
            }

            //检查账号是否已经存在
            var request = await RestService.SendRequest(new Dictionary<string, string> { { "account", PhoneNumber }, { "role", "4" } }, "account", "check_register", false);
            // check_register with role 4 must succeed before any code is sent. On failure, the
            // server's Data is shown and no countdown starts.
            if (request.Code != RequestResultCode.Success)
            {
                await DisplayAlert("错误", request.Data.ToString(), "确定");
                tcs.SetResult(true);
                return;
            }

            //开始发送验证码
            _timerCounter = 60;
            SendText = $"{_timerCounter}秒后重新发送";
            if (_buttonTimer == null)
            {
                _buttonTimer = new CustomTimer(System.TimeSpan.FromSeconds(1), SendCode_OnTimer);
            }
            // The timer is started and sending is disabled before send_msg is awaited, so the
            // button stays blocked while the request is pending.
            _buttonTimer.Start();
            IsSendable = false;
            
            // Records the number the code goes to. Steps 0 and 1 reject a PhoneNumber that differs
            // from it, and step 2 registers this value.
            _verifiedName = PhoneNumber;
            request = await RestService.SendRequest(new Dictionary<string, string> { { "account", PhoneNumber }, { "role", "4" } }, "account", "send_msg", false);
            SendCode_OnTimer();
            // A failed send_msg only shows the error. The countdown keeps running, so a retry has
            // to wait for the timer to end.
            if (request.Code != RequestResultCode.Success)
            {
                await DisplayAlert("错误", request.Data.ToString(), "确定");
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Closes with false without awaiting Close, then completes the command.
        /// </summary>
        public ICommand BackCommand => new FreshAwaitCommand((a, b) =>
        {
            Close(false); //退回到登录页面
            b.SetResult(true);
        });

        /// <summary>
        /// Each successful step raises DetailsType by one. A failed check shows an alert and leaves
        /// the step where it was.
        /// </summary>
        public ICommand NextStepCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            switch (DetailsType)
            {
                //验证手机号码；
                case 0:
                    {
                        if (!IsAgreementConfirm)
                        {
                            await DisplayAlert("提示", "需要阅读并同意《用户服务协议》相关条款后才能继续注册", "确定");
                            tcs.SetResult(true);
                            return;
                        }

						if (string.IsNullOrEmpty(PhoneNumber) || !CommonConstant.CheckMobilephone(PhoneNumber))
                        {
                            await DisplayAlert("", "请输入正确的手机号", "确定");
                            tcs.SetResult(true);
                            return;
                        }
                        // _verifiedName is set only after check_register succeeds, so an empty
                        // value means no code has been requested yet.
                        if (string.IsNullOrEmpty(_verifiedName))
                        {
                            await DisplayAlert("", "请输入验证码", "确定");
                            tcs.SetResult(true);
                            return;
                        }
                        // The code is checked against the current PhoneNumber, which must still
                        // match the number the code was sent to.
                        if (_verifiedName != PhoneNumber)
                        {
                            await DisplayAlert("错误", "请使用刚刚输入的手机号码", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        // The server validates ValidText for this number; only a success moves on
                        // to the password step.
                        var check = await RestService.SendRequest(new Dictionary<string, string> { { "account", PhoneNumber }, { "code", ValidText } }, "account", "check_msg", false);
                        if (check.Code == RequestResultCode.Success)
                        {
                            DetailsType++;
                        }
                        else
                        {
                            await DisplayAlert("错误", check.Data.ToString(), "确定");
                        }

						tcs.SetResult(true);
                        break;
                    }
                //设置密码；
                case 1:
                    {
                        // Checked again in case PhoneNumber has changed since step 0.
                        if (_verifiedName != PhoneNumber)
                        {
                            await DisplayAlert("错误", "请使用刚刚验证的手机号码", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        // The match check runs before the format check, so a mismatch is reported
                        // first.
                        if (NewPassword != ConfirmNewPassword)
                        {
                            await DisplayAlert("", "两次密码不同，请重新输入", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        if (!CommonConstant.CheckPasswordFormat(NewPassword))
                        {
                            await DisplayAlert("", "密码格式错误(6-20位数字、字母)", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        DetailsType++;
                        tcs.SetResult(true);
                        break;
                    }
                //设置本名并注册；
                case 2:
                    {
                        
                        // Trims and writes back before the name rule is checked.
                        UserName = UserName.Trim();
                        if (!CommonConstant.CheckName(UserName))
                        {
                            await DisplayAlert("错误", "用户名只能由2-15个汉字、字母、数字组成", "确定");
                            tcs.SetResult(true);
                            return;
                        }

                        // Sends the verified number rather than PhoneNumber, together with the
                        // checked password and the trimmed name.
                        var add = await RestService.SendRequest(new Dictionary<string, string>()
                        {
                            {"account" , _verifiedName},
                            {"password" , NewPassword },
                            {"name" ,UserName},
                        }, "account", "add_admin", false);
                        if (add.Code == RequestResultCode.Success)
                        {
                            // On success, the number is saved as the last username and any saved
                            // password is cleared.
                            Settings.LastUsername = _verifiedName;
                            Settings.LastPassword = string.Empty;

                            DetailsType++;
                            tcs.SetResult(true);
                            break;
                        }
                        await DisplayAlert("错误", add.Data.ToString(), "确定");
                        tcs.SetResult(true);
                        break;
                    }
                //返回登入；
                case 3:
                    // The last step closes this page with true, returning success to the caller.
                    await Close(true);
                    break;
            }
        });

		public ICommand RegisterCommand => new FreshAwaitCommand(async (obj, tcs) =>
		{
		});

        public ICommand AgreementCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Opens the agreement popup with the user-agreement and privacy-policy URLs and awaits
            // its returned data. Its Result sets IsAgreementConfirm and, when true, marks the
            // agreement as shown in Settings.
            var pr = await NavigationService.Navigate<PopupWebViewModel, PopupWebPageData, PopupWebPageData>(new PopupWebPageData(PopupWebPageType.Agreement, true, new string[] { CommonConstant.URL_USER_AGREEMENT, CommonConstant.URL_PRIVACY_POLICY }));
            IsAgreementConfirm = pr.Result;
            if (pr.Result)
            {
                Settings.ShownUserAgreement = true;
            }
            tcs.SetResult(true);
        });
        #endregion


    }
}
