/*
 * Backs a confirmation popup shown for a leaderboard name. Prepare copies the incoming
 * SuperPromptPageData and sets SettingVisible from its Type, which the view can bind to. It then
 * fills ContentText, Person and ConfirmText according to that type. Both commands close the popup
 * and return the copy, with Result false for cancel and true for confirm. PersonInfo is a
 * name-and-avatar pair that raises PropertyChanged when either value changes.
 */
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 点击排行榜 上榜人名字 / 未上榜学生名字出现的提示
    /// </summary>
    public struct SuperPromptPageData
    {
        /// <summary>
        /// 上榜类型（加号 ， 减号， 和自定义）
        /// </summary>
        public SuperTipType Type { get; set; }
        /// <summary>
        /// 下边文字
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// The constructor sets this to false. The popup sets it before closing so that the caller
        /// can tell cancel from confirm.
        /// </summary>
        public bool Result { get; set; }

        public SuperPromptPageData(SuperTipType type, object data)
        {
            Type = type;
            Data = data;

            Result = false;
        }
    }

    /// <summary>
    /// 点击上榜人名字/未上榜学生名字出现的弹出框VM
    /// </summary>
    public class SuperPromptConfirmViewModel : PopupNavigateViewModelBase<SuperPromptPageData, SuperPromptPageData>
    {
        /// <summary>
        /// Because the page data is a struct, this field is the popup's own copy. The commands
        /// change Result on this copy and return it, and the caller's original value is left as it
        /// was.
        /// </summary>
        private SuperPromptPageData _initData;

        /// <summary>
        /// Holds Data as a list for the Add and AddResult prompts.
        /// </summary>
        List<object> list;
        #region 学生名字弹窗绑定
        public SuperPromptConfirmViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(SuperPromptPageData promptPageData)
        {
            base.Prepare();

            _initData = promptPageData;
            // SettingVisible is set before the texts are filled, and it always equals the incoming
            // Type.
            SettingVisible = _initData.Type;
            SetPromptText();
        }

        /// <summary>
        /// 文本模型
        /// </summary>
        private string _contentText= string.Empty;
        public string ContentText
        {
            get => _contentText;
            set
            {
                if (string.Equals(_contentText, value, StringComparison.Ordinal)) return;
                _contentText = value;
                RaisePropertyChanged(() => ContentText);
            }
        }
        /// <summary>置顶名单删除提示</summary>
        private string _confirmText= string.Empty;
        public string ConfirmText
        {
            get => _confirmText;
            set
            {
                if (string.Equals(_confirmText, value, StringComparison.Ordinal)) return;
                _confirmText = value;
                RaisePropertyChanged(() => ConfirmText);
            }
        }
        /// <summary>(交流对话显示)</summary>
        private PersonInfo _person;
        public PersonInfo Person
        {
            get => _person;
            set
            {
                if (Equals(_person, value)) return;
                _person = value;
                RaisePropertyChanged(() => Person);
            }
        }
      
        private SuperTipType _settingVisible;
        public SuperTipType SettingVisible
        {
            get => _settingVisible;
            set
            {
                if (_settingVisible == value) { return; }
                _settingVisible = value;
                RaisePropertyChanged(() => SettingVisible);
            }
        }
        /// <summary>
        /// 设置显示格式
        /// </summary>
        private void SetPromptText()
        {
            // For Add and AddResult, Data must be a List<object> with at least two items: item 0's
            // ToString becomes ContentText, and item 1 becomes Person if it is a PersonInfo,
            // otherwise null. The other listed types use Data.ToString(), which throws on null
            // Data. A type not listed here leaves the texts empty.
            SuperTipType type = _initData.Type;

            switch (type)
            {
                case SuperTipType.Add:
                    list =_initData.Data as List<object>;
                    ContentText =list[0].ToString();
                                        Person = list[1] as PersonInfo;
                                        ConfirmText = "确认";
                   
                    break;
                case SuperTipType.Delete:
                    ContentText = _initData.Data.ToString();
                    ConfirmText = "确认";
                    break;
                case SuperTipType.AddResult:
                    list = _initData.Data as List<object>;
                    ContentText = list[0].ToString();
                    Person = list[1] as PersonInfo;
                    ConfirmText = "确认";
                    break;
                case SuperTipType.DeleteResult:
                    ContentText = ContentText = _initData.Data.ToString();
                    ConfirmText = "确认";
                    break;
                case SuperTipType.Info:
                    ContentText = _initData.Data.ToString();
                    ConfirmText = "确认";
                    break;
                case SuperTipType.InfoResult:
                    ContentText = _initData.Data.ToString();
                    ConfirmText = "确认";
                    break;
            }
        }
        #endregion
        #region 操作
        /// <summary>取消或关闭弹窗</summary>
        public ICommand CancelCommand => new FreshAwaitCommand(async (obj, tcs)=>
        {
            // Result false tells the caller the prompt was dismissed.
            _initData.Result = false;
            await Close(_initData);

            tcs.SetResult(true);
        });
        /// <summary>确认按钮</summary>
        public ICommand ConfirmCommand => new FreshAwaitCommand(async (obj, tcs) =>
           {
              
               // Result true tells the caller the prompt was confirmed.
               _initData.Result = true;
               await Close(_initData);

               tcs.SetResult(true);
           });
        #endregion
    }
    /// <summary>
    /// Raises PropertyChanged only when a new value differs by ordinal comparison, so setting the
    /// same name or avatar again raises nothing.
    /// </summary>
    public class PersonInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _name = string.Empty;
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        private string _avatar = string.Empty;
        public string Avatar
        {
            get => _avatar;
            set
            {
                if (string.Equals(_avatar, value, StringComparison.Ordinal)) return;
                _avatar = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Avatar)));
            }
        }

        /// <summary>
        /// The null-conditional call means nothing is raised when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
