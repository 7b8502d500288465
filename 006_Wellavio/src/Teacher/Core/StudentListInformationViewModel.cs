/*
 * Popup in which a teacher confirms or cancels a batch VIP activation order covering a list of
 * students. It opens with either an OrderFormItem, used as is, or a message item whose AttachData
 * holds the order id, in which case the order is fetched from the server first. Once an order is
 * set, the remaining card count for its goods id is loaded into GoodNum. OperateCommand sends the
 * decision. When the popup came from a message, it deletes that message from memory and the local
 * database. On success, the order is handed back as the popup result.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class StudentListInformationViewModel : PopupNavigateViewModelBase<object, object>
    {
        /// <summary>
        /// Held from Prepare until Initialize picks the load path by the value's runtime type. A
        /// value of any other type loads nothing.
        /// </summary>
        object _initData;
        OrderFormItem orderformInformation;

        public OrderFormItem OrderInformation
        {
            get => orderformInformation;
            set
            {
                if (Equals(orderformInformation, value))
                    return;
                orderformInformation = value;
                RaisePropertyChanged(() => OrderInformation);
            }
        }

        Wellavio.Shared.Model.DB.MessageListItem message;

        /// <summary>
        /// Set only on the message path. OperateCommand uses null here to tell which path opened
        /// the popup.
        /// </summary>
        Wellavio.Shared.Model.DB.MessageListItem Message
        {
            get => message;
            set
            {
                if (Equals(message, value))
                    return;
                message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        int goodNum;
        public int GoodNum
        {
            get => goodNum;
            set
            {
                if (goodNum == value)
                    return;
                goodNum = value;
                RaisePropertyChanged(() => GoodNum);
            }
        }

        string title;

        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                    return;
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }


        public StudentListInformationViewModel(IMvxNavigationService service) : base(service)
        {
            Title = "开通请求";
        }

        public override void Prepare(object parameter)
        {
            _initData = parameter;
        }

        public override Task Initialize()
        {
            if (_initData is OrderFormItem)
            {
                LoadData(_initData as OrderFormItem);
            }
            else if (_initData is Wellavio.Shared.Model.DB.MessageListItem)
            {
                LoadDataForId(_initData as Wellavio.Shared.Model.DB.MessageListItem);
            }

            return base.Initialize();
        }

        async void LoadGoodsData()
        {
            // Requests all card counts with no parameters, then keeps the entry whose GoodId
            // matches the order. If none matches, GoodNum keeps its previous value.
            var result = await RestService.SendRequest(null, "batch_vip", "get_fictitious_card_num", false);
            if (result.Code == RequestResultCode.Success && !string.IsNullOrEmpty(result.Data.ToString()))
            {
                var list = JsonConvert.DeserializeObject<List<SchoolGoodsItem>>(result.Data.ToString());
                var data = list.Find(x => x.GoodId == OrderInformation.GoodId);
                if (data != null)
                {
                    GoodNum = data.GoodNum;
                }
            }
        }

        async void LoadData(OrderFormItem item)
        {
            OrderInformation = item;
            // An order with a null or empty student list is treated as expired: the teacher is
            // alerted and the popup closes with a null result.
            if (OrderInformation.Studentlist != null && OrderInformation.Studentlist.Count > 0)
            {
                LoadGoodsData();
            }
            else
            {
                await DisplayAlert("错误", "订单已失效或不存在", "确定");
                await Close(null);
            }
        }

        async void LoadDataForId(Wellavio.Shared.Model.DB.MessageListItem item)
        {
            Message = item;
            // Passes the session id with false to RaiseReadMessage before the order request,
            // whether or not the order then loads.
            GlobalData.Current.RaiseReadMessage(item.SessionId, false);
            //加载订单
            var rr = await RestService.SendRequest(new Dictionary<string, string>()
            {
                {"id",item.AttachData },
            }, "batch_vip", "get_one_key_batch_order_by_id", false);
            // A failure or an empty payload shows the server data and closes with null, so GoodNum
            // is never loaded on that path.
            if (rr.Code == RequestResultCode.Success && !string.IsNullOrEmpty(rr.Data.ToString()))
            {
                OrderInformation = JsonConvert.DeserializeObject<OrderFormItem>(rr.Data.ToString());
                LoadGoodsData();
            }
            else
            {
                await DisplayAlert("错误", rr.Data.ToString(), "确定");
                await Close(null);
            }

        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    await Close(null);
                    b.SetResult(true);
                });
            }
        }

        public ICommand OperateCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    // The command argument is converted to bool: true sends op "1" to confirm the
                    // order, and false sends "2" to cancel it.
                    string _num = (Convert.ToBoolean(a)) ? "1" : "2";//是否是确认订单
                    //确认订单  取消订单
                    if (Convert.ToBoolean(a))
                    {
                        var r = await DisplayAlert("注意！", "订单不可撤销，确定开通吗？", "确定", "我再想想");
                        // Declining either dialog completes the command without sending any
                        // request.
                        if (r == false)
                        {
                            b.SetResult(true);
                            return;//退出操作
                        }
                    }
                    else
                    {
                        var r = await DisplayAlert("提示", "确定要取消订单吗？", "确定", "我再想想");
                        if (r == false)
                        {
                            b.SetResult(true);
                            return;//退出操作
                        }
                    }

                    var rr = await RestService.SendRequest(new Dictionary<string, string>()
                    {
                        { "id",OrderInformation.Id},
                        { "op",_num},
                    }, "batch_vip", "handle_one_key_batch_order", false);
                    if (rr.Code == RequestResultCode.Success)
                    {
                        // Only a confirmation shows a success alert; a cancellation closes without
                        // one.
                        if (Convert.ToBoolean(a))
                            await DisplayAlert("提示", "开通成功", "确定");
                        if (Message != null)
                        {
                            GlobalData.Current.MessageList.Remove(Message);
                            await Wellavio.Shared.Model.DB.DbHelper.DB.DeleteData(Message);
                        }
                        else
                        {
                            // Without a message, the session key is the enum name plus the order
                            // id. For example, SessionType.RequestVip with Id "42" gives
                            // "RequestVip42".
                            GlobalData.Current.RaiseSessionRemoved(SessionType.RequestVip.ToString() + OrderInformation.Id);
                        }
                        // Returns the handled order to the caller as the popup result.
                        await Close(OrderInformation);
                    }
                    else if (rr.Code == RequestResultCode.NotExists || rr.Code == RequestResultCode.DoneAlready)
                    {
                        // The order is missing or already handled, so its message is removed just
                        // as on success, but the popup stays open.
                        await DisplayAlert("错误", rr.Data.ToString(), "确定");
                        if (Message != null)
                        {
                            GlobalData.Current.MessageList.Remove(Message);
                            await Wellavio.Shared.Model.DB.DbHelper.DB.DeleteData(Message);
                        }
                    }
                    else
                    {
                        await DisplayAlert("错误", rr.Data.ToString(), "确定");
                        // Any other error reloads GoodNum so the shown count matches the server
                        // again.
                        LoadGoodsData();//刷新数量
                    }
                    b.SetResult(true);
                });
            }
        }

    }
}
