/*
 * Lists a user's notice history under tabbed headings. The constructor prepares, but does not
 * start, a background task that loads class requests and subscription orders and merges them into
 * ShowNewsList, newest first. Initialize starts that task after firing LoadData, which fetches
 * school orders into VipCardList. Prepare must run first, because it fills the title array that
 * Title and the tab commands index. Index selects the tab and drives Title and ShowSatuts; the two
 * tab commands cycle it and raise FilterList, and tapping an item opens it in
 * HistoricalNewsShowViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    ///     通知中心列表
    /// </summary>
    public class HistoricalNewsViewModel : NavigateViewModelBase<bool>
    {
        /// <summary>
        /// Cold task created in the constructor; the constructor sends no request, because only
        /// Initialize starts it.
        /// </summary>
        private Task loadInfoTask;
        /// <summary>
        /// Raised after every tab change by the previous and next commands; nothing in this class
        /// subscribes to it.
        /// </summary>
        public event Action FilterList;
        /// <summary>
        ///     当前索引
        /// </summary>
        private int Index
        {
            get => _index;
            set
            {
                if (_index == value)
                {
                    return;
                }
                _index = value;
                // Title, ShowSatuts and both commands derive from Index, so each gets a change
                // notification; the commands are rebuilt on every read.
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => ShowSatuts);
                RaisePropertyChanged(() => LastTabCommand);
                RaisePropertyChanged(() => NextTabCommand);
                RaisePropertyChanged(() => Index);
            }
        }


        /// <summary>
        /// Starts on the last title, so the first screen shows "订单记录" with ShowSatuts cast from 3.
        /// </summary>
        private int _index = 4;

        private string[] _titleValue;

        /// <summary>
        /// 顶部标题
        /// </summary>
        private string[] TitleValue
        {
            get => _titleValue;
            set
            {
                if (Equals(TitleValue, value))
                {
                    return;
                }

                _titleValue = value;
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => LastTabCommand);
                RaisePropertyChanged(() => NextTabCommand);
                RaisePropertyChanged(() => TitleValue);
            }
        }

        /// <summary>
        /// 顶部标题
        /// </summary>
        public string Title
        {
            // Reads TitleValue, so it works only after Prepare has set the array and while Index
            // lies within it.
            get { return TitleValue[Index]; }
        }


        private News _allNews;

        /// <summary>
        ///     订阅申请
        /// </summary>
        private News AllNews
        {
            get => _allNews;
            set
            {
                if (Equals(_allNews, value))
                {
                    return;
                }

                _allNews = value;
                RaisePropertyChanged(() => AllNews);
            }
        }

        private bool _isdean;
        /// <summary>
        ///     是否校长
        /// </summary>
        private bool IsDean
        {
            get => _isdean;
            set
            {
                if (_isdean == value)
                {
                    return;
                }

                _isdean = value;
                RaisePropertyChanged(() => IsDean);
            }
        }

        /// <summary>
        /// Starts as an empty list, which the background load appends to.
        /// </summary>
        private List<NewsItem> _showNewsList = new List<NewsItem>();

        /// <summary>
        ///     新闻列表
        /// </summary>
        public List<NewsItem> ShowNewsList
        {
            get => _showNewsList;
            set
            {
                if (Equals(ShowNewsList, value))
                {
                    return;
                }

                _showNewsList = value;
                RaisePropertyChanged(() => ShowNewsList);
            }
        }


        private List<VIPCardNews> _vipCardList;
        public List<VIPCardNews> VipCardList

        {
            get => _vipCardList;
            set
            {
                if (Equals(VipCardList, value))
                {
                    return;
                }

                _vipCardList = value;
                RaisePropertyChanged(() => VipCardList);
            }
        }



        public HistoricalNewsViewModel(IMvxNavigationService service) : base(service)
        {
            LoadMethod();

        }

        /// <summary>
        /// 加载请求数据
        /// </summary>
        private void LoadMethod()
        {
            // Once started, this body runs on a thread-pool thread and waits synchronously on the
            // request's Result.
            loadInfoTask = new Task(() =>
            {
                RequestResult requestResult1 = RestService
                    .SendRequest(null, "batch_vip",
                        "get_request_and_batch_order").Result;

                if (requestResult1.Code==RequestResultCode.Success)
                {
                    AllNews = JsonConvert.DeserializeObject<News>(requestResult1.Data.ToString());

                    // Both lists are cast to the NewsItem base so they can be merged and sorted
                    // together by TimeStamp. For example, class items stamped 5 and 2 plus an
                    // order stamped 4 end up as 5, 4, 2.
                    List<NewsItem> classlist = AllNews.ClassInfoList.Cast<NewsItem>().ToList();  //班级
                    List<NewsItem> orderList = AllNews.OrdersList.Cast<NewsItem>().ToList();   //订阅
                    ShowNewsList.AddRange(classlist);
                    ShowNewsList.AddRange(orderList);
                    // AddRange changes the list in place without notification. Assigning the
                    // sorted copy raises ShowNewsList, because a new List instance never equals
                    // the old one.
                    ShowNewsList = ShowNewsList.OrderByDescending(a => a.TimeStamp).ToList();
                }
                else
                {
                    ShowNewsList=new List<NewsItem>();
                }

            });

            

        }


        //当前Tab的显示类型
        public ShowSatuts ShowSatuts => (ShowSatuts)(Index-1);

        /// <summary>
        /// 启动参数
        /// </summary>
        /// <param name="parameter"></param>
        public override void Prepare(bool parameter)
        {
            IsDean = parameter;
            // The tab commands only move Index among 1 to 4, so they never reach entry 0.
            TitleValue = new[] { "全部信息", "班级处理记录", "学校订阅记录", "订阅审核记录", "订单记录" };
        }

        public override Task Initialize()
        {
            // This request is awaited without blocking the calling thread. The background task
            // starts once get_school_order_detail has been sent.
            LoadData();
            // LoadData is async void, so it returns at its first pending await and Initialize does
            // not wait for VipCardList; the two loads then run side by side.
            loadInfoTask.Start();
            return base.Initialize();
        }

        private async void LoadData()
        {
            //获取课程列表
            var param = new Dictionary<string, string>
            {
                {"daynum", "90" }
            };
            RequestResult requestResult = await RestService.SendRequest(param, "batch_vip", "get_school_order_detail");
            if (requestResult.Code==RequestResultCode.Success)
            {
                // A null deserialization result and a failed request both leave VipCardList as an
                // empty list rather than null. Otherwise the orders are sorted newest
                // CreateTimeStamp first.
                var orderInfoList = JsonConvert.DeserializeObject<List<VIPCardNews>>(requestResult.Data.ToString());
                if (orderInfoList != null)
                {
                    VipCardList = orderInfoList.OrderByDescending(x=>x.CreateTimeStamp).ToList();
                }
                else
                {
                    VipCardList = new List<VIPCardNews>();
                }
            }
            else
            {
                // On failure the server's Data text is shown before VipCardList falls back to an
                // empty list.
                await DisplayAlert("错误", requestResult.Data.ToString(), "确定");
                VipCardList = new List<VIPCardNews>();
            }

        }

       
        /// <summary>关闭按钮</summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            b.SetResult(true);
        });



        /// <summary>点击查看信息</summary>
        public ICommand NewsTappedCommand => new FreshAwaitCommand(async (a, b) =>
        {
                // The tapped item is passed as a plain object, and the target's Prepare chooses
                // what to show by its runtime type.
                await NavigationService.Navigate<HistoricalNewsShowViewModel, object>(a);
                b.SetResult(true);
        });

        /// <summary>前一个页签</summary>
        public Command LastTabCommand => new Command(() =>
        {
            // Wraps backward from 1 to the last index; with five titles, Index 1 becomes 4.
            if (Index == 1)
            {
                Index = TitleValue.Length - 1;
            }
            else
            {
                Index--;
            }
            FilterList?.Invoke();
        });

        /// <summary>下一个页签</summary>
        public Command NextTabCommand => new Command(() =>
        {
            // Wraps forward from the last index to 1, skipping 0; for example, Index 4 becomes 1.
            if (Index == TitleValue.Length - 1)
            {
                Index = 1;
            }
            else
            {
                Index++;
            }
            FilterList?.Invoke();
        });

    }
}
