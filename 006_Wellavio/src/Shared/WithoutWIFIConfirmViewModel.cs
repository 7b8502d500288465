/*
 * Asks the user to confirm continuing with a resource and returns the choice as a bool: Prepare
 * picks the prompt wording, cancel closes with false and confirm closes with true.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core;

namespace Wellavio.Shared
{
    public class WithoutWIFIConfirmViewModel : PopupNavigateViewModelBase<bool, bool>
    {
        public ICommand CancelCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close(false);
            b.SetResult(true);
        });

        public ICommand ConfirmCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close(true);
            b.SetResult(true);
        });
        
        public string ConfirmText
        {
            get => _confirmText;
            set
            {
                if (string.Equals(_confirmText, value, StringComparison.Ordinal))
                    return;
                _confirmText = value;
                RaisePropertyChanged(() => ConfirmText);
            }
        }

        private string _confirmText = "";


        public WithoutWIFIConfirmViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public override void Prepare(bool parameter)
        {
            // A true parameter words the prompt as continuing to download the resource, false as
            // continuing to update it; the parameter changes only the text, not the value
            // returned.
            ConfirmText = string.Format("是否继续{0}此资源", parameter ? "下载" : "更新");
        }
    }
}
