/*
 * Shows one or more web pages in a popup and returns the caller's page data with Result set to
 * whether the user agreed. Prepare stores the incoming struct in _initData and fills the bindable
 * properties, showing the first URL. ContentCommand switches the shown URL by index. The close and
 * agree commands run the Closing action, then close the popup with the stored copy. For an
 * agreement page that asks for agreement, closing first makes the user confirm leaving.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core;

namespace Wellavio.Shared
{
    /// <summary>
    /// 弹出Web页面的数据
    /// </summary>
    public struct PopupWebPageData
    {
        /// <summary>
        /// 页面类型
        /// </summary>
        public PopupWebPageType Type { get; set; }

        /// <summary>
        /// 是否要用户操作
        /// </summary>
        public bool AskForAgree { get; set; }

        /// <summary>
        /// 链接数组，第一个链接为默认展示
        /// </summary>
        public string[] Urls { get; set; }

        /// <summary>
        /// 用户操作结果
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// Result starts as false, which is the value reported back unless the agree command runs.
        /// </summary>
        public PopupWebPageData(PopupWebPageType type, bool askForAgree, string[] urls)
        {
            Type = type;
            AskForAgree = askForAgree;
            Urls = urls;

            Result = false;
        }
    }

    public class PopupWebViewModel : PopupNavigateViewModelBase<PopupWebPageData, PopupWebPageData>
    {
        /// <summary>
        /// Because this is a struct, the copy held here is separate from the caller's; Result is
        /// set on this copy, and the copy is handed back through Close.
        /// </summary>
        private PopupWebPageData _initData;
        
        #region 参数

        /// <summary>
        /// 在弹出页面关闭前，执行的动作
        /// </summary>
        public Action Closing
        {
            get => _closing;
            set
            {
                if (Equals(_closing, value))
                    return;
                _closing = value;
                RaisePropertyChanged(() => Closing);
            }
        }

        private Action _closing;

        public bool AskForAgree
        {
            get => _askForAgree;
            set
            {
                if (_askForAgree == value)
                    return;
                _askForAgree = value;
                RaisePropertyChanged(() => AskForAgree);
            }
        }

        private bool _askForAgree;

        public bool IsAgreement
        {
            get => _isAgreement;
            set
            {
                if (_isAgreement == value) return;
                _isAgreement = value;
                RaisePropertyChanged(() => IsAgreement);
            }
        }

        private bool _isAgreement;

        public int SelectContent
        {
            get => _selectContent;
            set
            {
                if (_selectContent == value) return;
                _selectContent = value;


                // ContentCommand builds a new command object on each read, so this notification
                // lets bindings fetch a fresh one along with the new selection.
                RaisePropertyChanged(() => ContentCommand);
                RaisePropertyChanged(() => SelectContent);
            }
        }

        private int _selectContent;

        public string Url
        {
            get => _url;
            set
            {
                if (string.Equals(_url, value, StringComparison.Ordinal))
                    return;
                _url = value;
                RaisePropertyChanged(() => Url);
            }
        }

        private string _url;

        #endregion

        #region 命令

        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // Only an agreement page that requires agreement asks for confirmation; if the alert
            // returns false, the popup stays open and the command simply completes.
            if (_initData.Type == PopupWebPageType.Agreement && _initData.AskForAgree)
            {
                if (!await DisplayAlert("提示", "不同意用户协议内容将无法正常使用本应用，确定退出吗？", "退出", "再想想"))
                {
                    b.SetResult(true);
                    return;
                }
            }
            
            // Result false tells the caller the user did not agree; Closing runs before Close, so
            // it runs while the popup is still open.
            _initData.Result = false;
            Closing?.Invoke();
            await Close(_initData);
            b.SetResult(true);
        });

        public ICommand AgreeCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            _initData.Result = true;
            Closing?.Invoke();
            await Close(_initData);
            tcs.SetResult(true);
        });

        public ICommand ContentCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            var id = Convert.ToInt32(obj);
            // Indexes past the end or already selected are ignored; with two URLs, index 1 shows
            // the second URL and index 2 does nothing.
            if (_initData.Urls.Length > id && SelectContent != id)
            {
                SelectContent = id;
                Url = _initData.Urls[id];
            }

            tcs.SetResult(true);
        });

        #endregion

        public PopupWebViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(PopupWebPageData parameter)
        {
            _initData = parameter;
            AskForAgree = _initData.AskForAgree;
            IsAgreement = _initData.Type == PopupWebPageType.Agreement;
            // Expects Urls to hold at least one entry; SelectContent keeps its default of 0, which
            // matches this first URL.
            Url = _initData.Urls[0];
        }
    }
}
