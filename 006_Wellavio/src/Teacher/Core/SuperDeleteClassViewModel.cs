/*
 * Dialog view model that receives a class collection at navigation, lets the user toggle classes,
 * and sends the selected ones for deletion after a confirmation prompt. Selection lives on each
 * SuperClassDetail's IsSelected flag. Those flags sit on the same objects the caller passed in, so
 * closing and a successful delete both clear every flag. Selected Ids are joined into one
 * comma-separated cid value for class/delete. If the request fails, the server's Data text is
 * shown in a result prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using System.Collections.ObjectModel;

namespace Wellavio.Teacher.Core
{
    public class SuperDeleteClassViewModel : NavigateViewModelBase<ObservableCollection<SuperClassDetail>>
    {
        private ObservableCollection<SuperClassDetail> _classlist;

        public SuperDeleteClassViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public ObservableCollection<SuperClassDetail> ClassList
        {
            get { return _classlist; }
            set
            {
                if (Equals(ClassList, value))
                {
                    return;
                }

                _classlist = value;
                RaisePropertyChanged(() => ClassList);
            }
        }

        public override void Prepare(ObservableCollection<SuperClassDetail> parameter)
        {
            ClassList = parameter;
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    // Clears every selection before closing, so the caller's collection does not
                    // keep leftover choices.
                    foreach (var d in ClassList)
                    {
                        d.IsSelected = false;
                    }
                    await Close();
                    b.SetResult(true);
                });
            }
        }

        public ICommand DeleteClassCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // With nothing selected, the handler shows a toast and signals completion
                    // itself before the early return, as every exit path does.
                    if (!ClassList.Any(x => x.IsSelected))
                    {
                        ToastManager.ShowError("没有选择任何班级");
                        tcs.SetResult(true);
                        return;
                    }


                    var _content = await this.NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Info, "老师真的确认删除班级吗"));

                    // Deletion goes ahead only when the prompt returns Result true with the Info
                    // type it was opened with. Any other answer skips straight to completion.
                    if (_content.Result && _content.Type == SuperTipType.Info)
                    {
                        // For example, selected classes with Ids 3 and 7 give a cid of "3,7".
                        var selectIds = ClassList.ToList().FindAll(x => x.IsSelected == true).Select(x => x.Id);

                        string deleteIds = string.Join(",", selectIds.ToArray());

                        var result = await RestService.SendRequest(new Dictionary<string, string>()
                        {
                            { "cid",deleteIds},
                        }, "class", "delete");

                        if (result.Code == RequestResultCode.Success)
                        {
                            await this.NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, "操作成功，已发送至教务长"));

                            // Selections are reset only after success. On failure the same classes
                            // stay selected, so the user can retry.
                            foreach (var d in ClassList)
                            {
                                d.IsSelected = false;
                            }
                        }
                        else
                        {
                            await this.NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, result.Data.ToString()));
                        }
                    }

                    tcs.SetResult(true);
                });
            }
        }


        public ICommand TapClassCommand
        {
            get
            {
                // Toggles IsSelected on the class passed as the command parameter.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    (obj as SuperClassDetail).IsSelected = !(obj as SuperClassDetail).IsSelected;
                    tcs.SetResult(true);
                });
            }
        }
    }
}
