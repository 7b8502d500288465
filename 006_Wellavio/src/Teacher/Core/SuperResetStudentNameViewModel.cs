/*
 * Backs a popup for editing a student's other name and returns a string result. Prepare takes an
 * array holding the name and the current other name, trims both, and keeps the current one as the
 * original. Cancel returns that original unchanged, and Confirm returns the trimmed edit.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using System;

namespace Wellavio.Teacher.Core
{
    public class SuperResetStudentNameViewModel : PopupNavigateViewModelBase<string[], string>
    {
        #region 增加昵称
        public SuperResetStudentNameViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// The array needs at least two non-null entries: index 0 is the name and index 1 the
        /// current other name. Fewer entries or a null entry throws.
        /// </summary>
        public override void Prepare(string[] promptPageData)
        {
            base.Prepare();

            StudentName = promptPageData[0].Trim();
            StudentOldOtherName = StudentOtherName= promptPageData[1].Trim();

            StudentOldOtherName = StudentOtherName = promptPageData[1].Trim();

        }

        #endregion
        #region 视图
        string _studenrtName = string.Empty;
        public string StudentName
        {
            get => _studenrtName;
            set
            {
                if (string.Equals(_studenrtName, value, StringComparison.Ordinal)) return;

                _studenrtName = value;
                RaisePropertyChanged(() => StudentName);

            }
        }
        string _studentOtherName = string.Empty;
        public string StudentOtherName
        {
            get => _studentOtherName;
            set
            {
                if (string.Equals(_studentOtherName, value, StringComparison.Ordinal)) return;

                _studentOtherName = value;
                RaisePropertyChanged(() => StudentOtherName);

            }
        }
        string _studentOldOtherName = string.Empty;
        /// <summary>
        /// Private, and holds the trimmed other name from before any edit, which is what Cancel
        /// returns.
        /// </summary>
        string StudentOldOtherName
        {
            get => _studentOldOtherName;
            set
            {
                if (string.Equals(_studentOldOtherName, value, StringComparison.Ordinal)) return;

                _studentOldOtherName = value;
                RaisePropertyChanged(() => StudentOldOtherName);

            }
        }
        #endregion
        #region 操作
        /// <summary>
        /// 取消修改名字
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Returns the original other name whatever was typed.
            await Close(StudentOldOtherName);
            tcs.SetResult(true);
        });
        /// <summary>
        /// 确认修改
        /// </summary>
        public IMvxCommand ConfirmCommand => new MvxAsyncCommand(async () =>
        {


            // Ordinal comparison of the original with the trimmed edit. For example, original
            // "Tom" and edit " Tom " are equal, so "Tom" is returned. Both branches return a
            // trimmed value.
            if (StudentOldOtherName.Equals(StudentOtherName.Trim()))
            {
                await Close(StudentOldOtherName.Trim());
            }
            else
            {
                await Close(StudentOtherName.Trim());
            }
        });
        #endregion
    }
}
