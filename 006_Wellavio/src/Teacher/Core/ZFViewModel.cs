/*
 * Runs a checkout screen for a list of goods items and pays for them through Alipay or WeChat Pay.
 * Navigation passes the items in, and Prepare totals their prices and picks a class name. The
 * purchase command asks the user to confirm, then asks the server for an order, stores the
 * returned order id in _payingOrder, and hands the platform payload to the IPaymentManager service
 * with this object as the callback. The platform later calls OnResult, which asks the server to
 * verify the receipt and closes the screen with true, or reports the order as failed. IsLoading
 * blocks repeated taps from the start of a purchase until the flow is cancelled, errors or reaches
 * a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Xamarin.Forms;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class ZFViewModel : NavigateViewModelBase<List<GoodsItemForDisplay>, bool?>
        , Shared.Interface.IPaymentCallback
    {
        #region Properties

        /// <summary>
        /// Set before the confirmation dialog and cleared by the order methods or OnResult;
        /// CloseCommand and PurchaseCommand do nothing while it is true.
        /// </summary>
        private bool isLoading;
        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading == value)
                    return;

                isLoading = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Order id from the last successful batch order call. It is sent as the WeChat receipt and
        /// as the order in fail_order, and it stays empty until an order succeeds.
        /// </summary>
        private string _payingOrder = string.Empty;
        /// <summary>
        /// Cast to ZhifuPlatform in PurchaseCommand and set by ZhifuTypeCommand.
        /// </summary>
        private int selectedPayType = 1;
        public int SelectedPayType
        {
            get => selectedPayType;
            set
            {
                if (selectedPayType == value)
                    return;

                selectedPayType = value;
                RaisePropertyChanged();
            }
        }

        private string className;
        public string ClassName
        {
            get => className;
            set
            {
                if (string.Equals(className, value, StringComparison.Ordinal))
                    return;

                className = value;
                RaisePropertyChanged();
            }
        }

        private string totalPrice;
        public string TotalPrice
        {
            get => totalPrice;
            set
            {
                if (string.Equals(totalPrice, value, StringComparison.Ordinal))
                    return;

                totalPrice = value;
                RaisePropertyChanged();
            }
        }

        private List<GoodsItemForDisplay> subContentList;
        public List<GoodsItemForDisplay> SubContentList
        {
            get => subContentList;
            set
            {
                // Equals on two lists compares references, so assigning the same list instance
                // raises no change notification.
                if (Equals(SubContentList, value))
                    return;

                subContentList = value;
                RaisePropertyChanged();
            }
        }
        #endregion


        public ZFViewModel(IMvxNavigationService service) : base(service)
        {
        }


        #region Command

        /// <summary>
        /// Closing is skipped while a payment is running, but tcs is still completed so the
        /// awaiting command finishes.
        /// </summary>
        public ICommand CloseCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (!IsLoading)
                await Close();
            tcs.SetResult(true);
        });

        /// <summary>
        /// A tap made while a purchase is running completes at once and does nothing.
        /// </summary>
        public ICommand PurchaseCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (IsLoading)
            {
                tcs.SetResult(true);
                return;
            }
            // Set before the dialog is awaited, so a second tap during the dialog is ignored.
            IsLoading = true;
            if (await DisplayAlert("提示", "即将进入支付页面，一旦支付完成，不予退费，请慎重考虑后进行操作。是否继续支付？", "继续支付", "取消"))
            {
                // After Alipay or WechatPay starts, IsLoading stays true here; those methods or
                // OnResult clear it.
                switch ((Shared.Model.ZhifuPlatform)SelectedPayType)
                {
                    case Shared.Model.ZhifuPlatform.Alipay:
                        Alipay();
                        break;
                    case Shared.Model.ZhifuPlatform.WechatPay:
                        WechatPay();
                        break;
                }
            }
            else
                IsLoading = false;
            tcs.SetResult(true);
        });

        public ICommand ZhifuTypeCommand => new Command(param =>
        {
            // The parameter is converted with Convert.ToInt32, so the string "2" becomes 2 and a
            // non-numeric string throws FormatException.
            SelectedPayType = Convert.ToInt32(param);
        });
        #endregion

        public override void Prepare(List<GoodsItemForDisplay> parameter)
        {
            SubContentList = parameter;
            // For items priced 12.5 and 7 the sum is 19.5, and F2 formatting gives "19.50元".
            TotalPrice = $"{SubContentList.Sum(x => x.TotalPrice).ToString("F2")}元";
            // Which view model supplies the class name depends on Settings.LoginCourse.
            if (Settings.LoginCourse == 2)
                ClassName = ToClassViewModel.SelectedClass.ClassName;
            else
                ClassName = SuperClassInfoViewModel.ClassName;
        }

        /// <summary>
        /// Called by the payment platform with its raw result. Every path below ends with IsLoading
        /// set to false.
        /// </summary>
        public async void OnResult(string result, Shared.Model.ZhifuPlatform platform)
        {

            // An empty or "ERROR" result is treated as a failed payment before any parsing, and
            // the server is told through FailOrder.
            if (result == "ERROR" || string.IsNullOrEmpty(result))
            {
                ToastManager.ShowError("订阅支付未成功(01)");
                FailOrder(platform);
                IsLoading = false;
                return;
            }

            var api = string.Empty;
            var receipt = string.Empty;
            var isFail = false;

            switch (platform)
            {
                case Shared.Model.ZhifuPlatform.Alipay:
                    // The Alipay result is JSON. It counts as failed unless it parses and its Code
                    // equals 10000, and its OutTradeNo becomes the receipt.
                    var alipayResponse = JsonConvert.DeserializeObject<AlipayResponse>(result);
                    if (alipayResponse == null ||
                        alipayResponse.AlipayTradeAppPayResponse == null ||
                        alipayResponse.AlipayTradeAppPayResponse.Code != 10000)
                    {
                        isFail = true;
                    }
                    receipt = alipayResponse?.AlipayTradeAppPayResponse?.OutTradeNo;
                    api = "alipay_verify";
                    break;
                case Shared.Model.ZhifuPlatform.WechatPay:
                    // The WeChat result string is not inspected; the stored order id serves as the
                    // receipt.
                    api = "wxpay_verify";
                    receipt = _payingOrder;
                    break;
                default:
                    // Other platforms end the flow without a message or a server call.
                    IsLoading = false;
                    return;
            }
            if (isFail)
            {
                await DisplayAlert("错误", "订阅支付失败(02)", "确定");
                FailOrder(platform);
            }
            else
            {
                // The receipt is verified through the endpoint chosen by platform above.
                var res = await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"receipt", receipt}
                }, "purchase", api);
                if (res.Code == RequestResultCode.Success)
                {
                    await DisplayAlert("提示", "订阅支付成功，稍后会更新学生订阅状态", "确定");
                    // true becomes the navigation result returned to the screen that opened this
                    // one.
                    await Close(true);
                }
                else
                {
                    await DisplayAlert("错误", res.Data.ToString(), "确定");
                    FailOrder(platform);
                }
            }
            IsLoading = false;
        }

        /// <summary>
        /// Reports the current order as failed without reading the reply. The platform is sent as
        /// the upper-cased first letter of the enum name, so Alipay gives "A" and WechatPay gives
        /// "W".
        /// </summary>
        private async void FailOrder(Shared.Model.ZhifuPlatform platform)
        {
            await RestService.SendRequest(new Dictionary<string, string>
                {
                    {"order", _payingOrder},
                    {"platform", platform.ToString()[0].ToString().ToUpper()}
                }, "purchase", "fail_order");
        }

        /// <summary>
        /// Requests an order for all items. When force is false the server may ask for confirmation
        /// first.
        /// </summary>
        private async void Alipay(bool force = false)
        {
            var goodsDatas = SubContentList.Select(x => new QueryOrderData
            {
                item_code = x.Code,
                members = x.Students
            }).ToList();

            // Each item becomes {item_code, members}; the JSON list is UTF-8 encoded and then
            // Base64 encoded before sending.
            var json = JsonConvert.SerializeObject(goodsDatas);

            json = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json));

            // force is sent as "1" only on the retry made after the user accepts the server's
            // confirmation message.
            var res = await RestService.SendRequest(new Dictionary<string, string>()
            {
                {"data", json},
                {"force", force?"1":"0"}
            }, "purchase", "alipay_batch_order");

            if (res.Code == RequestResultCode.Success)
            {
                // Anonymous template that gives DeserializeAnonymousType the shape of the reply,
                // {data, order}.
                var def = new { data = string.Empty, order = string.Empty };
                var info = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), def);
                _payingOrder = info.order;
                // IsLoading stays true; the payment manager reports back through OnResult.
                DependencyService.Get<Shared.Interface.IPaymentManager>().OnPay(info.data, Shared.Model.ZhifuPlatform.Alipay, this);
            }
            else if (res.Code == RequestResultCode.NeeConfirm)
            {
                // The server's message is shown. Accepting it calls this method again with force
                // set to true; declining it ends the flow.
                if (await DisplayAlert("提示", res.Data.ToString(), "订阅", "暂时不"))
                    Alipay(true);
                else
                    IsLoading = false;
            }
            else
            {
                await DisplayAlert("错误", res.Data.ToString(), "确定");
                IsLoading = false;
            }
        }

        /// <summary>
        /// Works like Alipay but calls wxpay_batch_order, and the reply carries the payment
        /// parameters as Base64 in return_data.
        /// </summary>
        private async void WechatPay(bool force = false)
        {
            var goodsDatas = SubContentList.Select(x => new QueryOrderData
            {
                item_code = x.Code,
                members = x.Students
            }).ToList();

            var json = JsonConvert.SerializeObject(goodsDatas);

            json = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json));

            var res = await RestService.SendRequest(new Dictionary<string, string>()
            {
                {"data", json},
                {"force", force?"1":"0"}
            }, "purchase", "wxpay_batch_order");

            if (res.Code == RequestResultCode.Success)
            {
                var def = new { return_data = string.Empty, order = string.Empty };
                var info = JsonConvert.DeserializeAnonymousType(res.Data.ToString(), def);
                _payingOrder = info.order;
                // return_data is decoded from Base64 and then UTF-8 into the JSON string the
                // WeChat payment manager receives.
                var returnData = Convert.FromBase64String(info.return_data);
                var returnJsonString = System.Text.Encoding.UTF8.GetString(returnData, 0, returnData.Length);
                DependencyService.Get<Shared.Interface.IPaymentManager>().OnPay(returnJsonString, Shared.Model.ZhifuPlatform.WechatPay, this);
            }
            else if (res.Code == RequestResultCode.NeeConfirm)
            {
                if (await DisplayAlert("提示", res.Data.ToString(), "订阅", "暂时不"))
                    WechatPay(true);
                else
                    IsLoading = false;
            }
            else
            {
                await DisplayAlert("错误", res.Data.ToString(), "确定");
                IsLoading = false;
            }
        }

        #region Model
        #pragma warning disable
        /// <summary>
        /// Shape of the Alipay result JSON read in OnResult; only the nested response object is
        /// mapped.
        /// </summary>
        internal class AlipayResponse
        {
            [JsonProperty(PropertyName = "alipay_trade_app_pay_response")]
            public AlipayResponseDetails AlipayTradeAppPayResponse { get; set; }
        }

        internal class AlipayResponseDetails
        {
            public int Code { get; set; }
            /// <summary>
            /// Deserializing a null out_trade_no leaves OutTradeNo unset, so it stays null.
            /// </summary>
            [JsonProperty(PropertyName = "out_trade_no", NullValueHandling = NullValueHandling.Ignore)]
            public string OutTradeNo { get; set; }
        }
        #pragma warning restore
        #endregion
    }
}
