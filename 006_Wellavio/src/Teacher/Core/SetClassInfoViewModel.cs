/*
 * Popup for renaming a class. Prepare copies the passed ClassDetail's name and id. ConfirmCommand
 * validates the name, posts it to the class edit endpoint with ope 1, announces the class-list
 * change and closes with the new name as the result. Cancelling closes with null.
 */
using System;
using System.Collections.Generic;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using System.Windows.Input;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 设置班级信息
    /// </summary>
    public class SetClassInfoViewModel : PopupNavigateViewModelBase<ClassDetail, string>
    {
        /// <summary>
        /// Set only by Prepare; it stays 0 when Prepare receives null.
        /// </summary>
        private int _classId;
        private string className;

        //班级名
        public string ClassName
        {
            get => className;
            set
            {
                if (string.Equals(className, value, StringComparison.Ordinal))
                    return;
                className = value;
                RaisePropertyChanged(() => ClassName);
            }
        }
        public SetClassInfoViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(ClassDetail parameter)
        {
            if (parameter == null)
            {
                return;
            }
            // A null name is shown as empty, which ConfirmCommand rejects until the teacher types
            // a name.
            ClassName = parameter.ClassName ?? string.Empty;
            _classId = parameter.Id;
        }

        public async void CloseWin()
        {
            await Close(null);
        }

        /// <summary>
        /// 点击取消
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand((a, b) =>
        {
            CloseWin();
            b.SetResult(true);
        });

        /// <summary>
        /// 点击确定
        /// </summary>
        public Command ConfirmCommand => new Command(async () =>
        {
            // Blank or whitespace-only names are rejected before CheckName runs, and CheckName
            // holds the actual length rule.
            if (string.IsNullOrEmpty(ClassName) || ClassName.Trim() == "" ||
                !CommonConstant.CheckName(ClassName))
            {
                ToastManager.ShowError("班级名长度不符合要求(2-15个字符)");
                return;
            }

            var result = await RestService.SendRequest(new Dictionary<string, string>
            {
                {"ope", "1"},
                {"name", ClassName},
                {"id", _classId.ToString()}
            },
                "class", "edit", false, null);
            if (result.Code == RequestResultCode.Success)
            {
                ToastManager.ShowNormal("修改班级名成功" + result.Data.ToString());

                // Tells other views that this class changed before the popup closes.
                GlobalData.Current.RaiseClassListChanged(_classId, false);

                // The new name is returned to the caller as the popup's result.
                await Close(ClassName);
            }
            else
            {
                await DisplayAlert("错误", "修改班级名失败:" + result.Data.ToString(), "确定");
            }
        });
    }
}
