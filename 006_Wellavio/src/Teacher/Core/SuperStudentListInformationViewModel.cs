/*
 * Shows a batch VIP order so a teacher can approve or cancel it. Navigation passes either the
 * order itself or a message item whose attached id is used to fetch the order, and in both cases
 * the count for the order's good is loaded afterwards. OperateCommand sends the decision, removes
 * the message or raises a session-removal event, and closes with the order as its result. An order
 * that cannot be loaded closes the page with a null result.
 */
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
	public class SuperStudentListInformationViewModel : NavigateViewModelBase<object,object>
	{
		/// <summary>
		/// Holds the parameter from Prepare until Initialize inspects its runtime type.
		/// </summary>
		private object _initData = null;
		private OrderFormItem orderInformation;
		public OrderFormItem OrderInformation
		{
			get { return orderInformation; }
			set
			{
				if (Equals(orderInformation, value)) return;
				orderInformation = value;
				RaisePropertyChanged(() => OrderInformation);
			}
		}

		/// <summary>
		/// Set only when the page was opened from a message; OperateCommand uses its presence to
		/// choose how to clean up.
		/// </summary>
		private MessageListItem message;
		private MessageListItem Message
		{
			get { return message; }
			set
			{
				if (Equals(message, value)) return;
				message = value;
				RaisePropertyChanged(() => Message);
			}
		}

		private int goodNum;
		public int GoodNum
		{
			get { return goodNum; }
			set
			{
				if (goodNum == value) return;
				goodNum = value;
				RaisePropertyChanged(() => GoodNum);
			}
		}

		private string title;
		public string Title
		{
			get { return title; }
			set
			{
				if (string.Equals(title, value, StringComparison.Ordinal)) return;
				title = value;
				RaisePropertyChanged(() => Title);
			}
		}
		public SuperStudentListInformationViewModel(IMvxNavigationService service) : base(service)
		{
			Title = "开通请求";
		}

		public override void Prepare(object parameter)
		{
			_initData = parameter;
		}
		/// <summary>
		/// Any other parameter type, including null, loads nothing. The load methods are async
		/// void, so base.Initialize runs without waiting for them.
		/// </summary>
		public override System.Threading.Tasks.Task Initialize()
		{
			if (_initData is OrderFormItem)
			{
				LoadData(_initData as OrderFormItem);
			}
			else if (_initData is MessageListItem)
			{
				LoadDataForId(_initData as MessageListItem);
			}
			return base.Initialize();
		}

		private async void LoadGoodsData()
		{
			// Awaits the request, so the calling thread is not blocked while it runs.
			var requestResult = await RestService.SendRequest(null, "batch_vip", "get_fictitious_card_num", false);
			// Requires success and a non-empty body. The good whose GoodId matches the order's
			// supplies GoodNum, and if none matches GoodNum keeps its previous value.
			if (requestResult.Code == RequestResultCode.Success && !string.IsNullOrEmpty(requestResult.Data.ToString()))
			{
				var list = JsonConvert.DeserializeObject<List<SchoolGoodsItem>>(requestResult.Data.ToString());
				var item = list.Find((x) => { return x.GoodId == OrderInformation.GoodId; });
				if (item != null)
				{
					GoodNum = item.GoodNum;
				}
			}
		}

		private async void LoadData(OrderFormItem item)
		{
			OrderInformation = item;
			// An order with no students is treated as gone: after the alert the page closes with a
			// null result.
			if (OrderInformation.Studentlist != null && OrderInformation.Studentlist.Count > 0)
			{
				LoadGoodsData();
			}
			else
			{
				await DisplayAlert("错误","订单已失效或不存在");
				await Close(null);
			}
		}
		private async void LoadDataForId(MessageListItem item)
		{
			Message = item;
			// The session is flagged through GlobalData before the order is fetched by the
			// message's attached id.
			GlobalData.Current.RaiseReadMessage(item.SessionId, false);
			var requestResult = await RestService.SendRequest(new Dictionary<string, string>
			{
				{"id",item.AttachData }
			}, "batch_vip", "get_one_key_batch_order_by_id", false);
			if (requestResult.Code == RequestResultCode.Success && !string.IsNullOrEmpty(requestResult.Data.ToString()))
			{
				OrderInformation = JsonConvert.DeserializeObject<OrderFormItem>(requestResult.Data.ToString());
				LoadGoodsData();
			}
			else
			{
				await DisplayAlert("错误", requestResult.Data.ToString());
				await Close(null);
			}
		}

		public ICommand ClosedCommand
		{
			get
			{
				return new FreshAwaitCommand(async (a,b) =>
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
				return new FreshAwaitCommand(async (a,b) =>
				{

					// A true argument means open, sent as op "1"; false means cancel, sent as "2".
					// Each path asks for confirmation first, and declining completes b and returns
					// without a request.
					string _num = Convert.ToBoolean(a) ? "1" : "2";
					if (Convert.ToBoolean(a))
					{
						if (!await DisplayAlert("注意！", "订单不可撤销，确定开通吗？", "确定", "我再想想"))
						{
							b.SetResult(true);
							return;
						}
					}
					else if (!await DisplayAlert("提示", "确定要取消订单吗？", "确定", "我再想想"))
					{
						b.SetResult(true);
						return;
					}

					var requestResult = await RestService.SendRequest(new Dictionary<string, string>
					{
						{"id",OrderInformation.Id },
						{"op",_num }
					}, "batch_vip", "handle_one_key_batch_order", false);
					if (requestResult.Code == RequestResultCode.Success)
					{
						if (Convert.ToBoolean(a))
						{
							await DisplayAlert("提示", "开通成功");
						}
						// When opened from a message, the message is dropped from the global list
						// and the local database. Otherwise removal is raised for the session
						// keyed by enum name plus order id, e.g. RequestVip and id 42 give
						// "RequestVip42".
						if (Message != null)
						{
							GlobalData.Current.MessageList.Remove(Message);
							await DbHelper.DB.DeleteData(Message);
						}
						else
						{
							GlobalData.Current.RaiseSessionRemoved(SessionType.RequestVip.ToString() + OrderInformation.Id);
						}
						await Close(OrderInformation);
					}
					else if (requestResult.Code == RequestResultCode.NotExists || requestResult.Code == RequestResultCode.DoneAlready)
					{
						await DisplayAlert("错误", requestResult.Data.ToString());
						if (Message != null)
						{
							GlobalData.Current.MessageList.Remove(Message);
							await DbHelper.DB.DeleteData(Message);
						}
					}
					else
					{
						await DisplayAlert("错误", requestResult.Data.ToString());
						// Any other failure refreshes the good count and keeps the page open.
						LoadGoodsData();
					}
					b.SetResult(true);

				});
			}
		}
	}
}
