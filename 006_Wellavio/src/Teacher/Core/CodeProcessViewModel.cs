/*
 * Shows the result of a scanned code, either as a desktop-login confirmation or as the text of a
 * courseware code. Prepare reads an array whose first element is a CodeOperationType value and
 * whose second is the payload. For desktop login it keeps the raw scanned string, and
 * ScanLoginCommand later sends that string to the server. On success the fields are cleared and
 * the page closes. On failure an alert is shown and the page stays open.
 */
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using System.Collections.Generic;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
    public class CodeProcessViewModel : NavigateViewModelBase<object[]>
    {
        /// <summary>
        /// Set only in the desktop-login branch; for courseware content it stays null.
        /// </summary>
        private string _scanResultData;

        private string _codeContent = string.Empty;
        public string CodeContent
        {
            get => _codeContent;
            set
            {
                if (!string.Equals(_codeContent, value))
                {
                    _codeContent = value;
                    RaisePropertyChanged(() => CodeContent);
                }
            }
        }

        private string _title = "二维码内容";
        public string Title
        {
            get => _title;
            set
            {
                if (!string.Equals(_title, value))
                {
                    _title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        private bool _isLoginVisible;
        public bool IsLoginVisible
        {
            get => _isLoginVisible;
            set
            {
                if (_isLoginVisible != value)
                {
                    _isLoginVisible = value;
                    RaisePropertyChanged(() => IsLoginVisible);
                }
            }
        }


        public ICommand CloseCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await Close();
            tcs.SetResult(true);
        });
        public ICommand ScanLoginCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            var result = await RestService.SendRequest(new Dictionary<string, string> { { "qrcodestring", _scanResultData } }, "qrcode", "scan_qrcode_login");
            if (result.Code != RequestResultCode.Success)
            {
                await DisplayAlert("错误",result.Data.ToString(),"确定");
                tcs.SetResult(true);
                return;
            }
            // Clears title, content and the login button before closing.
            ResetData();
            // Closes through CloseCommand, whose own completion source is left to that command.
            CloseCommand.Execute(null);
            tcs.SetResult(true);
        });

        public CodeProcessViewModel(IMvxNavigationService service) : base(service)
        {

        }

        public override void Prepare(object[] parameter)
        {
            // The first element must be a boxed int of a CodeOperationType value; any other value
            // leaves the default title and empty content.
            int type = (int)parameter[0];
            if (type == (int)CodeOperationType.DesktopLogin)
            {
                Title = "扫码登录";
                CodeContent = "正在用当前用户登录“示例课件”，确认吗？";
                IsLoginVisible = true;
                _scanResultData = parameter[1].ToString();
            }
            else if (type == (int)CodeOperationType.CoursewareCodeContent)
            {
                // The payload is expected to be a ServerQrCodeData, and only the text of its first
                // content entry is shown.
                var content = parameter[1] as ServerQrCodeData;
                Title = content.Name;
                CodeContent = content.Contents[0].Content;
            }
        }

        private void ResetData()
        {
            CodeContent = string.Empty;
            Title = string.Empty;
            IsLoginVisible = false;
        }
    }
}
