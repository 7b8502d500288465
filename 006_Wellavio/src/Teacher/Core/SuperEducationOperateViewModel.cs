/*
 * Backs a page that lets the user accept (YesCommand) or decline (NoCommand) one pending class
 * request, passed in as the navigation parameter. Prepare stores the item in TappedNews, and both
 * commands send its Id to the class/man_request endpoint with op 1. They differ only in flag, 1 or
 * 2, and in the confirmation prompt YesCommand shows for OPCode 1 or 3. On success the page closes
 * and returns the same item as its result, which the caller uses to drop it from its list. On
 * failure the server's Data text is shown and the page stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Takes an EducationalNews as input and returns one as the result, so the caller can tell
    /// which request was handled.
    /// </summary>
    public class SuperEducationOperateViewModel : NavigateViewModelBase<EducationalNews, EducationalNews>
    {
        private EducationalNews _tappedNews;
        public EducationalNews TappedNews
        {
            get => _tappedNews;
            set
            {
                if (Equals(_tappedNews, value))
                    return;
                _tappedNews = value;
                RaisePropertyChanged(() => TappedNews);
            }
        }

        public SuperEducationOperateViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        /// <summary>
        /// TappedNews is null only if the caller passed null, and then both commands finish without
        /// sending anything.
        /// </summary>
        public override void Prepare(EducationalNews parameter)
        {
            TappedNews = parameter;
        }
        public ICommand ClosedCommand
        {
            get
            {
                // A new command is built on every get, so nothing is shared between bindings.
                return new FreshAwaitCommand(async (param, tcs) =>
                {
                    await Close();
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand YesCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    if (TappedNews == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    // Only OPCode 1 and 3 need confirmation first. Any other code goes straight to
                    // the request, and choosing the second button in the alert, which returns
                    // false, ends the command with nothing sent.
                    if (TappedNews.OPCode == 1 || TappedNews.OPCode == 3)
                    {
                        string upStr = TappedNews.OPCode == 1 ? "升班完成后课程将不可逆，确定批准吗？" : "班级删除后将无法恢复，确定批准吗？";

                        bool param = await DisplayAlert("提示", upStr, "确定", "再想想");
                        if (!param)
                        {
                            tcs.SetResult(true);
                            return;
                        }
                    }

                    var result = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "op", "1" },
                        { "id", TappedNews.Id.ToString() },
                        { "flag", "1" },
                    }, "class", "man_request");
                    if (result.Code == RequestResultCode.Success)
                    {
                        // Passing the item to Close makes it the navigation result, and the list
                        // page removes that item from ClassAdminMessages.
                        await Close(TappedNews);
                    }
                    else
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    }

                    // Completes the task source handed in by FreshAwaitCommand. The early returns
                    // above do the same.
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand NoCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    if (TappedNews == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    var result = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "op", "1" },
                        { "id", TappedNews.Id.ToString() },
                        { "flag", "2" },
                    }, "class", "man_request");
                    if (result.Code == RequestResultCode.Success)
                    {
                        await Close(TappedNews);
                    }
                    else
                    {
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                    }

                    tcs.SetResult(true);
                });
            }
        }
    }
}
