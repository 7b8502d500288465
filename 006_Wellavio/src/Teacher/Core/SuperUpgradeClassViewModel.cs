/*
 * Lets the user choose classes from a collection passed in at navigation and, after confirmation,
 * submits them in an upgrade request. TapClassCommand flips IsSelected on each tapped item.
 * UpgradeClassCommand requires at least one selection, confirms through
 * SuperPromptConfirmViewModel, then sends the selected ids comma-joined as "cid" to the
 * "class"/"upgrade" request. Selections are cleared after a successful request and after
 * ClosedCommand closes the page. After a failed request they are kept and the server's text is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SuperUpgradeClassViewModel : NavigateViewModelBase<ObservableCollection<SuperClassDetail>>
    {
        public SuperUpgradeClassViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
         
        }
        private ObservableCollection<SuperClassDetail> _classList;
        public ObservableCollection<SuperClassDetail> ClassList
        {
            get => _classList;
            set
            {
                if (Equals(ClassList, value)) return;
                _classList = value;
                RaisePropertyChanged(() => ClassList);
            }
        }

        public override void Prepare(ObservableCollection<SuperClassDetail> parameter)
        {
            ClassList = parameter;
        }
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            // The items are the caller's own, since Prepare keeps the passed collection, so this
            // reset also reaches the caller.
            foreach (var item in ClassList)
            {
                item.IsSelected = false;
            }
            b.SetResult(true);
        });
        public ICommand UpgradeClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // With no selection, the command shows an error toast and stops before any prompt.
            if (!ClassList.Any(x => x.IsSelected))
            {
                ToastManager.ShowError("没有选择任何班级");
                tcs.SetResult(true);
                return;
            }
            var dialoagResult = await NavigationService.Navigate<SuperPromptConfirmViewModel,SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Info,"老师真的确认升班吗"));
            if (dialoagResult.Result )
            {
                // The request is sent only when the confirmation returns Result true and its Type
                // is still Info.
                if (dialoagResult.Type == SuperTipType.Info)
                {
                    // For example, selected items with Id 2 and 4 give cid "2,4".
                    var arrry = ClassList.ToList().FindAll(x => x.IsSelected).Select(x => x.Id);
                    var cids = String.Join(",", arrry.ToArray());
                    var result = await RestService.SendRequest(new Dictionary<string, string>()
                    {
                        {"cid",cids }
                    }, "class", "upgrade");
                    if (result.Code == RequestResultCode.Success)
                    {
                        await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, "操作成功，已发送至教务长"));
                        // Selections are cleared only on success; after a failure they stay, so
                        // the same classes can be submitted again.
                        foreach (var item in ClassList)
                        {
                            item.IsSelected = false;
                        }
                    }
                    else
                    {
                        await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, result.Data.ToString()));
                    }
                }
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// obj is the tapped SuperClassDetail, and each tap flips its selection.
        /// </summary>
        public ICommand TapClassCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            (obj as SuperClassDetail).IsSelected = !(obj as SuperClassDetail).IsSelected;
            tcs.SetResult(true);
        });
    }
}
