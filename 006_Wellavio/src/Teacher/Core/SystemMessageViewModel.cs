/*
 * Shows one message from the message list and lets the teacher act on it. Prepare stores the list
 * item, and Initialize starts LoadData without awaiting it. LoadData picks a source by message
 * type: admin requests are fetched from the class request endpoint and turn on the approve and
 * reject choice, VIP requests get a fixed local notice, items with no attached data show their own
 * outline, and all other items are fetched from the common message endpoint. The loaded message
 * fills the bound properties. The Yes, No, Operate and Closed commands then use the stored session
 * id, dataId, _eduMessage and _messageDetails to answer the request or close the page with a
 * result.
 */
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SystemMessageViewModel : NavigateViewModelBase<MessageListItem, CommonMessageContentDetails>
    {
        public SystemMessageViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// Runs before Initialize, so _initData is already set when LoadData reads it.
        /// </summary>
        public override void Prepare(MessageListItem parameter)
        {
            _initData = parameter;
        }

        public override Task Initialize()
        {
            // LoadData is async void and is not awaited, so Initialize finishes while the request
            // is still running; IsLoading tells the view when loading has ended.
            LoadData(_initData);
            return base.Initialize();
        }

        /// <summary>
        /// Id of the loaded message, which Yes and No send back. It stays 0 until loading ends,
        /// becomes -1 when nothing was loaded, and is set back to 0 by OperateCommand so that later
        /// Yes or No calls send nothing.
        /// </summary>
        int dataId;
        /// <summary>
        /// Allows the common-message fetch to retry on its own only once for each view model.
        /// </summary>
        bool retried = false;
        /// <summary>
        /// Set only for admin requests; its OPCode decides whether YesCommand asks for confirmation
        /// first.
        /// </summary>
        EducationalNews _eduMessage;
        /// <summary>
        /// Kept only when the message content is of the URL type; OperateCommand passes it back as
        /// the close result.
        /// </summary>
        CommonMessageContentDetails _messageDetails;

        MessageListItem _initData;
        async void LoadData(MessageListItem item)
        {
            IsLoading = true;
            sessionId = item.SessionId;

            // The blocking .Result calls run inside Task.Run so the calling thread is not held
            // while waiting for the server.
            var loaded = await Task.Run<ServerCommonMessage>(() =>
            {
                if (item.MessageType == SessionType.RequestAdmin)
                {
                    NeedChoose = true;
                    // op 0 reads the request; YesCommand and NoCommand answer it at the same
                    // endpoint with op 1.
                    var res = RestService.SendRequest(new Dictionary<string, string> { { "op", "0" }, { "id", item.AttachData } }, "class", "man_request").Result;
                    if (res.Code == RequestResultCode.Success)
                    {
                        var eduMsg = JsonConvert.DeserializeObject<List<EducationalNews>>(res.Data.ToString());
                        if (eduMsg != null && eduMsg.Count > 0)
                        {
                            // Only the first element of the returned list is used.
                            _eduMessage = eduMsg[0];
                            return new ServerCommonMessage
                            {
                                Type = ServerMessageType.User,
                                Content = _eduMessage.NewsDetail,
                                Id = _eduMessage.Id,
                                SendTime = _eduMessage.SendTime
                            };

                        }
                    }
                    // Reached when the request fails or returns an empty list; the title changes,
                    // and the null result leads to the failure text further down.
                    Title = "教务信息";
                    return null;
                }
                else if (item.MessageType == SessionType.RequestVip)
                {
                    return new ServerCommonMessage
                    {
                        Type = ServerMessageType.System,
                        Content = "收到了老师发来的为学生申请开通VIP消息，但当前版本不支持",
                        SendTime = item.FromTime
                    };
                }

                // With no attached data there is nothing to fetch, so the item's own outline is
                // shown.
                if (string.IsNullOrEmpty(item.AttachData))
                {
                    return new ServerCommonMessage
                    {
                        Type = ServerMessageType.System,
                        Content = item.Outline,
                        SendTime = item.FromTime
                    };
                }
                NeedChoose = false;

                var result = RestService.SendRequest(new Dictionary<string, string> { { "id", item.AttachData } },
                    "common", "message").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    var message = JsonConvert.DeserializeObject<List<ServerCommonMessage>>(result.Data.ToString());
                    if (message != null && message.Count > 0)
                    {
                        var first = message[0];
                        // If the content cannot be parsed as CommonMessageContentDetails, the
                        // catch swallows the error and the raw server text stays as the displayed
                        // content.
                        try
                        {
                            var cmcd = JsonConvert.DeserializeObject<CommonMessageContentDetails>(first.Content);
                            first.Content = cmcd.DisplayContent;
                            if (cmcd.ContentType == CommonMessageContentDetails.TYPE_URL)
                            {
                                _messageDetails = cmcd;
                                CanNavigate = true;
                            }
                        }
                        catch
                        {
                        }
                        return first;
                    }
                    return null;
                }
                else if (!retried)
                {
                    retried = true;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        LoadData(item);
                    });
                    return null;
                }

                // If the request fails again after the retry, the server's reply text is shown as
                // a notice instead of returning null.
                return new ServerCommonMessage
                {
                    Type = ServerMessageType.System,
                    Content = "提示：" + result.Data.ToString() + " 请稍后重试",
                    SendTime = item.FromTime
                };
            });

            if (loaded == null)
            {
                if (!retried) Content = "提示：获取信息失败，可能已过期或已处理";
                NeedChoose = false;
                dataId = -1;
            }
            else
            {
                // Only ordinary messages are marked read when they load; request messages are
                // settled through the command handlers.
                if (item.MessageType != SessionType.RequestAdmin && item.MessageType != SessionType.RequestVip) 
                    GlobalData.Current.RaiseReadMessage(sessionId, false);
                dataId = loaded.Id;
                FromAccount = loaded.FromUser;
                Content = loaded.Content;
                // If ServerTimeToLocal rejects SendTime as out of range, the value is divided by
                // 1000 and converted again.
                try
                {
                    DisplayTime = loaded.SendTime.ServerTimeToLocal().ToString("yyyy年MM月dd日 HH:mm");
                }
                catch (ArgumentOutOfRangeException)
                {
                    DisplayTime = (loaded.SendTime / 1000).ServerTimeToLocal().ToString("yyyy年MM月dd日 HH:mm");
                }
            }
            IsLoading = false;
        }

        /// <summary>
        /// Holds the session id that every command uses when it raises read or removal events.
        /// </summary>
        string sessionId = string.Empty;
        string fromAccount;
        /// <summary>
        /// The setters in this class raise PropertyChanged only when the value really changes, and
        /// they compare strings with ordinal comparison.
        /// </summary>
        public string FromAccount
        {
            get => fromAccount;
            set
            {
                if (string.Equals(fromAccount, value, StringComparison.Ordinal))
                    return;
                fromAccount = value;
                RaisePropertyChanged(() => FromAccount);
            }
        }

        string displayTime;
        public string DisplayTime
        {
            get => displayTime;
            set
            {
                if (string.Equals(displayTime, value, StringComparison.Ordinal))
                    return;
                displayTime = value;
                RaisePropertyChanged(() => DisplayTime);
            }
        }

        string content;
        public string Content
        {
            get => content;
            set
            {
                if (string.Equals(content, value, StringComparison.Ordinal))
                    return;
                content = value;
                RaisePropertyChanged(() => Content);
            }
        }

        bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        bool _needChoose;
        public bool NeedChoose
        {
            get => _needChoose;
            set
            {
                if (_needChoose == value)
                    return;
                _needChoose = value;
                RaisePropertyChanged(() => NeedChoose);
            }
        }

        bool _canNavigate;
        public bool CanNavigate
        {
            get => _canNavigate;
            set
            {
                if (_canNavigate == value)
                    return;
                _canNavigate = value;
                RaisePropertyChanged(() => CanNavigate);
            }
        }

        /// <summary>
        /// Starts as the system notice title; LoadData replaces it only when an admin request
        /// cannot be loaded.
        /// </summary>
        string _title = "系统通知";
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// Each get builds a new FreshAwaitCommand, and every exit path calls tcs.SetResult so the
        /// command's awaiting side completes. This one marks the session read and then closes with
        /// no result.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (_, tcs) =>
        {
            GlobalData.Current.RaiseReadMessage(sessionId, false);
            await Close(null);
            tcs.SetResult(true);
        });

        public ICommand YesCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // 0 means no message id is available, so nothing is sent.
            if (dataId == 0)
            {
                tcs.SetResult(true);
                return;
            }

            RequestResult res;
            // OPCode 1 and 3 each get a confirmation dialog with different wording; if the user
            // declines, the command ends without contacting the server.
            if (_eduMessage != null && (_eduMessage.OPCode == 1 || _eduMessage.OPCode == 3))
            {
                var msg = _eduMessage.OPCode == 1 ? "升班完成后课程将不可逆，确定批准吗？" : "班级删除后将无法恢复，确定批准吗？";
                if (!await DisplayAlert("提示", msg, "确定", "再想想"))
                {
                    tcs.SetResult(true);
                    return;
                }
            }

            // flag 1 approves the request; NoCommand sends the same call with flag 2.
            res = await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"op", "1"},
                    {"id", dataId.ToString()},
                    {"flag", "1"}
                }, "class", "man_request");

            // On success the session is removed from the list and the page closes. On failure the
            // server's message is shown and the page stays open.
            if (res.Code == RequestResultCode.Success)
            {
                GlobalData.Current.RaiseSessionRemoved(sessionId);
                await Close(null);
            }
            else
            {
                await DisplayAlert("错误", res.Data.ToString(), "确定");
            }
            tcs.SetResult(true);
        });

        public ICommand NoCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (dataId == 0)
            {
                tcs.SetResult(true);
                return;
            }
            // Sends the same request as YesCommand but with flag 2, and has no confirmation step.
            var res = await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"op", "1"},
                    {"id", dataId.ToString()},
                    {"flag", "2"}
                }, "class", "man_request");
            if (res.Code == RequestResultCode.Success)
            {
                GlobalData.Current.RaiseSessionRemoved(sessionId);
                await Close(null);
            }
            else
            {
                await DisplayAlert("错误", res.Data.ToString(), "确定");
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// A URL-type message closes the page with _messageDetails so the caller can navigate.
        /// Otherwise, when a session exists, the session is removed and dataId is cleared before
        /// closing with no result. With neither, the page stays open.
        /// </summary>
        public ICommand OperateCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (CanNavigate)
            {
                GlobalData.Current.RaiseReadMessage(sessionId, false);
                await Close(_messageDetails);
            }
            else if (!string.IsNullOrEmpty(sessionId))
            {
                dataId = 0;
                GlobalData.Current.RaiseSessionRemoved(sessionId);
                await Close(null);
            }

            tcs.SetResult(true);
        });
    }
}
