/*
 * Backs a popup that lists class-admin requests and the waiting batch orders, switching between
 * list, detail and order views through ShowStatus. Initialize starts both loads without waiting,
 * so the properties fill in when each request returns. While the popup is open, the handler
 * attached to GlobalData.Current.NotifyMessageComming fetches each new request by id and puts it
 * at the top of the list. Approving or rejecting the tapped request removes it, and emptying the
 * list raises RaiseSessionRemoved. ClosedCommand detaches the handler before closing with a false
 * result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The bool type argument is the popup result; ClosedCommand returns false.
    /// </summary>
    public class EducationalInformationViewModel : PopupNavigateViewModelResultBase<bool>
    {
        private bool _isLoading;

        private WindowStatus _showStatus;

        private bool _haveWaited;

        private ObservableCollection<EducationalNews> _classAdminMessages;

        private List<OrderFormItem> _waitedFrom;

        private EducationalNews _lastTappedNews;
        
        /// <summary>
        /// Starts with ShowMessage true, so this default text shows until the first load finishes
        /// and the list turns out to be non-empty.
        /// </summary>
        private string _message = "暂时还没有信息";
        
        private bool _showMessage = true;

        public string Message
        {
            get => _message;
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal))
                {
                    return;
                }

                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        public bool ShowMessage
        {
            get =>  _showMessage;
            set
            {
                if (_showMessage == value)
                {
                    return;
                }
                _showMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                {
                    return;
                }

                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public WindowStatus ShowStatus
        {
            get => _showStatus;
            set
            {
                if (_showStatus == value)
                {
                    return;
                }

                _showStatus = value;
                RaisePropertyChanged(() => ShowStatus);
            }
        }
        
        public bool HaveWaited
        {
            get => _haveWaited;
            set
            {
                if (_haveWaited == value)
                {
                    return;
                }

                _haveWaited = value;
                RaisePropertyChanged(() => HaveWaited);
            }
        }

        public ObservableCollection<EducationalNews> ClassAdminMessages
        {
            get => _classAdminMessages;
            set
            {
                // Compares references, so assigning a different collection with the same items
                // still raises change notifications.
                if (Equals(ClassAdminMessages, value))
                {
                    return;
                }

                _classAdminMessages = value;
                // BackCommand's getter builds a new Command on every read; raising its change
                // makes bindings read a fresh instance when the list is replaced.
                RaisePropertyChanged(() => BackCommand);
                RaisePropertyChanged(() => ClassAdminMessages);
            }
        }

        public List<OrderFormItem> WaitedFrom
        {
            get => _waitedFrom;
            set
            {
                if (Equals(_waitedFrom, value))
                {
                    return;
                }

                _waitedFrom = value;
                // VIPTappedCommand reads WaitedFrom.Count, so its binding is refreshed whenever
                // the order list is replaced.
                RaisePropertyChanged(() => VIPTappedCommand);
                RaisePropertyChanged(() => WaitedFrom);
            }
        }

        public EducationalNews LastTappedNews
        {
            get => _lastTappedNews;
            set
            {
                if (Equals(_lastTappedNews, value))
                {
                    return;
                }

                _lastTappedNews = value;
                // ItemTappedCommand, YesCommand and NoCommand all act on LastTappedNews; only
                // ItemTappedCommand is re-raised here.
                RaisePropertyChanged(() => ItemTappedCommand);
                RaisePropertyChanged(() => LastTappedNews);
            }
        }

        public EducationalInformationViewModel(IMvxNavigationService service) : base(service)
        {
            // Removing before adding keeps this instance subscribed exactly once, even if the
            // handler was already attached.
            GlobalData.Current.NotifyMessageComming -= Current_NotifyMessageComming;
            GlobalData.Current.NotifyMessageComming += Current_NotifyMessageComming;
        }

        /// <summary>
        /// LoadMessages and LoadOrderForm are async void, so both run on and Initialize returns
        /// before either request completes.
        /// </summary>
        public override Task Initialize()
        {
            LoadMessages();
            LoadOrderForm();
            return base.Initialize();
        }

        public async void LoadMessages()
        {
            ShowStatus = WindowStatus.List;
            IsLoading = true;
            // The request is waited on with .Result inside Task.Run, so the blocking happens on a
            // pool thread and not on the caller.
            ClassAdminMessages = await Task.Run(() =>
            {
                var result = RestService.SendRequest(
                    new Dictionary<string, string> {{"op", "0"}}, "class", "man_request").Result;

                List<EducationalNews> list = null;
                if (result.Code == RequestResultCode.Success)
                {
                    // If the JSON deserializes to null, an empty list is used, so the count check
                    // below still works.
                    list = JsonConvert.DeserializeObject<List<EducationalNews>>(result.Data.ToString());
                    if (list == null)
                    {
                        list = new List<EducationalNews>();
                    }

                    // Newest first: a request sent later gets a lower index.
                    list = list.OrderByDescending(x => x.SendTime).ToList();
                }
                else
                {
                    Message = "获取信息出错：" + result.Data.ToString();
                    ShowMessage = true;
                    list = new List<EducationalNews>();
                }
                return new ObservableCollection<EducationalNews>(list);
            });
            // Set again after loading, because the same message label serves the list view and the
            // order view.
            ShowMessage = ClassAdminMessages.Count == 0;
            IsLoading = false;
        }
        
        public async void LoadOrderForm()
        {
            // Sends op "3"; on every path that finishes, WaitedFrom ends up non-null and
            // HaveWaited is true only when at least one waiting order came back.
            var result = await RestService.SendRequest(new Dictionary<string, string> {{"op", "3"}}, "batch_vip",
                "get_one_key_batch_order");
            if (result.Code == RequestResultCode.Success)
            {
                var list = JsonConvert.DeserializeObject<OrderStatusFrom>(result.Data.ToString());
                if (list == null || list.WaitedList == null || list.WaitedList.Count == 0)
                {
                    WaitedFrom = new List<OrderFormItem>();
                    HaveWaited = false;
                }
                else
                {
                    WaitedFrom = new List<OrderFormItem>(list.WaitedList);
                    HaveWaited = true;
                }
            }
            else
            {
                WaitedFrom = new List<OrderFormItem>();
                HaveWaited = false;
            }
        }

        /// <summary>
        /// Reacts only to ClassAdmin and RequestVip messages; the message's Data is used as the id
        /// for the lookup.
        /// </summary>
        private async void Current_NotifyMessageComming(MessageAttach m)
        {
            if (m.SubType != ImMessageSubType.ClassAdmin && m.SubType != ImMessageSubType.RequestVip)
            {
                return;
            }
            var msg = await Task.Run(() =>
            {
                var result = RestService.SendRequest(
                    new Dictionary<string, string> {{"op", "0"}, {"id", m.Data}}, "class", "man_request").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    var temp = JsonConvert.DeserializeObject<List<EducationalNews>>(result.Data.ToString());
                    if (temp != null && temp.Count > 0)
                    {
                        return temp[0];
                    }
                }

                return null;
            });
            // Skips the insert while the list is still unloaded or when that Id is already listed,
            // so a repeated notification for id 7 adds it only once.
            if (msg != null && ClassAdminMessages != null && !ClassAdminMessages.Any(x => x.Id == msg.Id))
            {
                ClassAdminMessages.Insert(0, msg);
            }
        }

        #region Commands
        
        public ICommand ClosedCommand =>
            new FreshAwaitCommand(async (a, b) =>
            {
                // Detached before closing so a closed popup no longer fetches or inserts requests.
                GlobalData.Current.NotifyMessageComming -= Current_NotifyMessageComming;
                await Close(false);
                b.SetResult(true);
            });

        public Command ItemTappedCommand => new Command(() =>
        {
            // Stays on the list unless an item has been tapped and stored in LastTappedNews.
            if (LastTappedNews != null)
            {
                ShowStatus = WindowStatus.Detail;
            }
        });
        
        public Command VIPTappedCommand => new Command(() =>
        {
            ShowStatus = WindowStatus.OrderFrom;
            // Shows the message label when no waiting orders were returned.
            ShowMessage = WaitedFrom.Count == 0;
        });

        public Command BackCommand => new Command(() =>
        {
            ShowStatus = WindowStatus.List;
            ShowMessage = ClassAdminMessages.Count == 0;
        });

        /// <summary>
        /// Approves the tapped request by sending op "1" with its Id and flag "1". OPCode 1 and 3
        /// first ask for confirmation with different texts, and declining sends nothing.
        /// </summary>
        public ICommand YesCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (LastTappedNews == null)
            {
                tcs.SetResult(true);
                return;
            }
            if (LastTappedNews.OPCode == 1 || LastTappedNews.OPCode == 3)
            {
                var s = LastTappedNews.OPCode == 1 ? "升班完成后课程将不可逆，确定批准吗？" : "班级删除后将无法恢复，确定批准吗？";
                if (!await DisplayAlert("提示",s, "确定", "再想想"))
                {
                    tcs.SetResult(true);
                    return;
                }
            }

            var request = await RestService.SendRequest(new Dictionary<string, string> {{"op", "1"},
                {
                    "id", LastTappedNews.Id.ToString()
                },
                {
                    "flag", "1"
                }}, "class", "man_request");
            if (request.Code == RequestResultCode.Success)
            {
                ShowStatus = WindowStatus.List;
                // Keeps the item in t before clearing LastTappedNews, so Remove and MessageId
                // still have it.
                var t = LastTappedNews;
                LastTappedNews = null;
                ClassAdminMessages.Remove(t);
                if (ClassAdminMessages.Count == 0)
                {
                    // Uses the MessageId of the last request removed; this is raised only when
                    // that removal empties the list.
                    GlobalData.Current.RaiseSessionRemoved(t.MessageId);
                }
            }
            else
            {
                // On failure the list and LastTappedNews stay unchanged, so the same request can
                // be tried again.
                await DisplayAlert("错误", request.Data.ToString(), "确定");
            }

            // The command's TaskCompletionSource is completed on every path, including the early
            // returns above.
            tcs.SetResult(true);
        });
        
       /// <summary>
       /// Rejects the tapped request: same steps as YesCommand but with flag "2" and no
       /// confirmation dialog.
       /// </summary>
       public ICommand NoCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (LastTappedNews == null)
            {
                tcs.SetResult(true);
                return;
            }
            var request = await RestService.SendRequest(new Dictionary<string, string> {{"op", "1"},
                {
                    "id", LastTappedNews.Id.ToString()
                },
                {
                    "flag", "2"
                }}, "class", "man_request");
            if (request.Code == RequestResultCode.Success)
            {
                ShowStatus = WindowStatus.List;
                var t = LastTappedNews;
                LastTappedNews = null;
                ClassAdminMessages.Remove(t);
                if (ClassAdminMessages.Count == 0)
                {
                    GlobalData.Current.RaiseSessionRemoved(t.MessageId);
                }
            }
            else
            {
                await DisplayAlert("错误", request.Data.ToString(), "确定");
            }

            tcs.SetResult(true);
        });

        public ICommand ToOrderInformationCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // If the parameter is not an OrderFormItem, null is passed on to the student list
            // page.
            var orderForm = obj as OrderFormItem;
            var order = await NavigationService.Navigate<StudentListInformationViewModel, object, object>(
                orderForm);
            // The order list is reloaded only when the page returns an OrderFormItem; any other
            // result, null included, leaves it as is.
            if (order != null && order is OrderFormItem)
            {
                LoadOrderForm();
            }

            tcs.SetResult(true);
        });
        
        #endregion
    }
}
