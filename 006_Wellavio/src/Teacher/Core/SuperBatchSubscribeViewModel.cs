/*
 * Drives the teacher's batch-subscription screen for the students of one class: it loads a goods
 * catalogue, builds one row of selectable goods per student, and keeps those rows in step with one
 * select-all checkbox per good. Checkbox changes flow through two PropertyChanged handlers that
 * share the _internalUpdate flag, so a change made by one handler does not fire the other in turn.
 * SubscribeCommand sends the chosen goods codes for a price and opens a payment page, and
 * CloseCommand detaches the handlers before closing. A second flow selects students and sends one
 * chosen school-stocked good to them through RequestVip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Text;

namespace Wellavio.Teacher.Core
{
    public class SuperBatchSubscribeViewModel : NavigateViewModelBase<List<object>>
    {
        /// <summary>
        /// Set in Prepare and read once by Initialize to build StudentList.
        /// </summary>
        private IEnumerable<StudentInfo> _studentInfos;
        private bool _internalUpdate;//用来防止自动更新和手动更新的冲突
        public bool _vip_selectAll;//选取学校端物品时的全选标记
        /// <summary>
        /// Goods catalogue from the last successful goods_list call; SubscribeCommand searches it
        /// by Code to find each priced good's ValidTime.
        /// </summary>
        List<GoodsItem> _goodsList = new List<GoodsItem>();


        /// <summary>
        /// Sent as class_id by RequestVip; filled from the second Prepare argument.
        /// </summary>
        public int ClassId;

        /// <summary>
        /// Starts true and is only ever set to false, either when the school-goods request fails or
        /// when every returned item has GoodNum 0.
        /// </summary>
        bool hasSchoolGoods = true;
        public bool HasSchoolGoods
        {
            set
            {
                if (hasSchoolGoods == value)
                {
                    return;
                }

                hasSchoolGoods = value;
                RaisePropertyChanged(() => HasSchoolGoods);
            }
            get { return hasSchoolGoods; }
        }

        bool isLoading = false;
        public bool IsLoading
        {
            set
            {
                if (isLoading == value)
                {
                    return;
                }

                isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
            get { return isLoading; }
        }

        List<BatchSubscribeItem> studentList;
        public List<BatchSubscribeItem> StudentList
        {
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning the
                // same instance again raises no notification, even after its contents have
                // changed.
                if (Equals(StudentList, value))
                {
                    return;
                }

                studentList = value;
                RaisePropertyChanged(() => StudentList);
            }
            get { return studentList; }
        }


        List<SubcribeGoodsItem> goodsList;
        public List<SubcribeGoodsItem> GoodsList
        {
            set
            {
                if (Equals(GoodsList, value))
                {
                    return;
                }

                goodsList = value;
                RaisePropertyChanged(() => GoodsList);
            }
            get { return goodsList; }
        }

        List<SchoolGoodsItem> schoolGoodsList;
        public List<SchoolGoodsItem> SchoolGoodsList
        {
            set
            {
                if (Equals(SchoolGoodsList, value))
                {
                    return;
                }

                schoolGoodsList = value;
                RaisePropertyChanged(() => SchoolGoodsList);
            }
            get { return schoolGoodsList; }
        }

        bool haveMore = false;
        public bool HaveMore
        {
            set
            {
                if (haveMore == value)
                {
                    return;
                }

                haveMore = value;
                RaisePropertyChanged(() => HaveMore);
            }

            get
            {
                return haveMore;
            }
        }

        string title = "批量订阅";
        public string Title
        {
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }

                title = value;
                RaisePropertyChanged(() => Title);
            }

            get
            {
                return title;
            }
        }
        string selectText = "全选";
        public string SelectText
        {
            set
            {
                if (string.Equals(selectText, value, StringComparison.Ordinal))
                {
                    return;
                }

                selectText = value;
                RaisePropertyChanged(() => SelectText);
            }

            get
            {
                return selectText;
            }
        }

        public SuperBatchSubscribeViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// LoadData is async void and is not awaited, so the student list and the school goods load
        /// at the same time, and Initialize can finish before StudentList is filled.
        /// </summary>
        public override async System.Threading.Tasks.Task Initialize()
        {
            LoadData(_studentInfos);
            await LoadSchoolGoods();
            await base.Initialize();
        }
        async Task LoadSchoolGoods()
        {
            // Awaits the request, so Initialize waits until it completes without blocking the thread.
            var res = await RestService.SendRequest(null, "batch_vip", "get_fictitious_card_num");
            // A failed request and an empty payload both take the else branch, which leaves an
            // empty list rather than null.
            if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
            {
                SchoolGoodsList = JsonConvert.DeserializeObject<List<SchoolGoodsItem>>(res.Data.ToString());
                // Goods with GoodNum 0 are dropped before the empty check, so a school that holds
                // only used-up goods also gets HasSchoolGoods false.
                SchoolGoodsList.RemoveAll(x => x.GoodNum == 0);
                if (SchoolGoodsList.Count == 0)
                {
                    HasSchoolGoods = false;
                }
            }
            else
            {
                SchoolGoodsList = new List<SchoolGoodsItem>();
                HasSchoolGoods = false;
            }
        }

        /// <summary>
        /// Expects a two-item list: the students as IEnumerable&lt;StudentInfo&gt; first, then the
        /// class id as a boxed int. A wrong type in slot 0 gives null students, which produces an
        /// empty StudentList.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            _studentInfos = parameter[0] as IEnumerable<StudentInfo>;
            ClassId = (int)parameter[1];
        }

        /// <summary>
        /// Runs the request and list building on a worker thread, then assigns StudentList, then
        /// fills GoodsList. That order matters, because ticking the select-all items pushes values
        /// into StudentList. IsLoading stays true until this finishes, and SubscribeCommand and
        /// OpenSchoolGoodsCommand test it.
        /// </summary>
        public async void LoadData(IEnumerable<StudentInfo> students)
        {
            IsLoading = true;
            List<SubcribeGoodsItem> selectAllList = null;
            StudentList = await Task.Run(() =>
            {
                var res = RestService.SendRequest(null, "purchase", "goods_list").Result;
                if (res.Code == RequestResultCode.Success && !string.IsNullOrEmpty(res.Data.ToString()))
                {
                    _goodsList = JsonConvert.DeserializeObject<List<GoodsItem>>(res.Data.ToString());
                }
                else
                {
                    // The alert is sent to the main thread because this code runs inside Task.Run;
                    // the empty list returned below leaves selectAllList null, so GoodsList is not
                    // replaced.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("提示", "获取订阅项失败", "确定");
                    });
                    return new List<BatchSubscribeItem>();
                }

                if (students != null)
                {
                    // Every student gets separate SubcribeGoodsItem objects, one for each
                    // catalogue entry, all wired to StudentGoodsSelectedChanged. With 3 students
                    // and 4 goods that is 12 items, and GoodsCount is 4.
                    var result = students.Select(x => new BatchSubscribeItem()
                    {
                        Name = x.Name,
                        HeadImage = x.HeadImage,
                        StudentId = x.Id,
                        GoodsCount = _goodsList.Count,
                        GoodsList = _goodsList.Select(y =>
                        {
                            SubcribeGoodsItem goods = new SubcribeGoodsItem()
                            {
                                GoodsId = y.Id,
                                GoodsCode=y.Code,
                                GoodsName = y.Name,

                            };
                            goods.PropertyChanged += StudentGoodsSelectedChanged;
                            return goods;
                        }).ToList()
                    }).ToList();

                    //初始化全选
                    selectAllList = _goodsList.Select(y =>
                    {
                        SubcribeGoodsItem goods = new SubcribeGoodsItem()
                        {
                            GoodsId = y.Id,
                            GoodsCode=y.Code,
                            GoodsName = y.Name,
                        };
                        goods.PropertyChanged += SelectAllGoodsSelectedChanged;
                        return goods;
                    }).ToList();
                    return result;


                }
                else
                {
                    return new List<BatchSubscribeItem>();
                }
            });

            // selectAllList is only set when the catalogue loaded and students were given, so the
            // select-all row is skipped in every other case.
            if (selectAllList != null)
            {
                GoodsList = selectAllList;
                foreach (var item in GoodsList)
                {
                    // Setting Selected to true is what runs SelectAllGoodsSelectedChanged for that
                    // good, which ticks it for every student, so every good starts selected for
                    // every student. Items that are already selected are skipped and raise
                    // nothing.
                    if (!item.Selected)
                    {
                        item.Selected = true;
                    }
                }
            }
            IsLoading = false;


        }

        /// <summary>
        /// 当某一商品所有学生都选择了的时候，且批量选择也选择的时候，批量选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StudentGoodsSelectedChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //全选所有学生时自动全选起底部的商品选项
            if (_internalUpdate || e.PropertyName != "Selected" || GoodsList.Count == 0)
                return;
            // Without this flag, the column update below would start
            // SelectAllGoodsSelectedChanged, which would write the column value back into every
            // student. For example, unticking one student's good would then untick it for all
            // students.
            _internalUpdate = true;
            SubcribeGoodsItem item = sender as SubcribeGoodsItem;
            if (item.Selected)
            {
                // The column box is ticked only when no student has this good unticked. With 3
                // students, ticking the good for the last remaining student turns its column on.
                GoodsList.First(x => x.GoodsId == item.GoodsId).Selected = !StudentList.Any(x => x.GoodsList.First(y => y.GoodsId == item.GoodsId).Selected == false);
            }
            else
            {
                // Unticking any single student's good always turns its column box off.
                GoodsList.First(x => x.GoodsId == item.GoodsId).Selected = false;
            }
            _internalUpdate = false;
        }

        /// <summary>
        /// 某一件商品全选时，所有学生的该件商品被选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SelectAllGoodsSelectedChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_internalUpdate || e.PropertyName != "Selected")
                return;
            // Stops StudentGoodsSelectedChanged from recomputing the column once for each student
            // changed in the loop below.
            _internalUpdate = true;
            SubcribeGoodsItem item = sender as SubcribeGoodsItem;
            foreach (var student in StudentList)
            {
                // Matches on GoodsId and needs every student row to hold the good, which LoadData
                // guarantees by building each row from the same catalogue.
                student.GoodsList.First(x => x.GoodsId == item.GoodsId).Selected = item.Selected;
            }
            _internalUpdate = false;
        }

        public System.Windows.Input.ICommand CloseCommand
        {
            get
            {
                // Each read of this property returns a new command. Unhooking both handlers before
                // closing means the items' events no longer call into this view model;
                // SubscribeCommand runs this after a successful payment.
                return new FreshAwaitCommand(async (obj, tcs) =>
                 {
                     if (GoodsList != null)
                     {
                         foreach (var item in GoodsList)
                         {
                             item.PropertyChanged -= SelectAllGoodsSelectedChanged;
                         }
                     }
                     if (StudentList != null)
                     {
                         foreach (var student in StudentList)
                         {
                             foreach (var item in student.GoodsList)
                             {
                                 item.PropertyChanged -= StudentGoodsSelectedChanged;
                             }
                         }
                     }
                     await Close();
                     tcs.SetResult(true);
                 });
            }
        }

        public System.Windows.Input.ICommand SchoolGoodSelectChangedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The command parameter is the tapped student's id, and the tap toggles only
                    // that student.
                    var id = obj.ToString();
                    //切换学生选中状态
                    var student = StudentList.FirstOrDefault(x => x.StudentId.Equals(id));

                    student.IsSelected = !student.IsSelected;

                    //状态判断
                    if (StudentList.Any(x => !x.IsSelected))//有一个没选中就认定全部没选中
                    {
                        // The state counts as select-all only when every student is selected: with
                        // 3 students and 2 selected, it turns off and the label switches back.
                        _vip_selectAll = false;
                        SelectText = "全选";
                    }
                    else
                    {
                        _vip_selectAll = true;
                        SelectText = "取消";

                    }
                    tcs.SetResult(true);
                });
            }
        }

        public System.Windows.Input.ICommand SelectAllSchoolGoodsCommand
        {
            get
            {
                return new FreshAwaitCommand((async (obj, tcs) =>
                {

                    // Chooses select or clear for all students from the stored flag rather than
                    // from the students' current states; SchoolGoodSelectChangedCommand keeps that
                    // flag in step.
                    if (!_vip_selectAll)
                    {
                        StudentList.ForEach(x => x.IsSelected = true);
                        _vip_selectAll = true;
                        SelectText = "取消";

                    }
                    else
                    {
                        StudentList.ForEach(x => x.IsSelected = false);
                        _vip_selectAll = false;

                        SelectText = "全选";

                    }

                    tcs.SetResult(true);
                }));

            }
        }
        public System.Windows.Input.ICommand SubscribeCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Ignores taps while the catalogue is loading or a subscribe request is
                    // already running, which stops double submissions.
                    if (IsLoading)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    // Gives up early when no student has any good ticked.
                    if (!StudentList.Any(x => x.GoodsList.Any(y => y.Selected) == true))
                    {
                        await DisplayAlert("提示", "没有选择任何订阅项", "确定");
                        tcs.SetResult(true);
                        return;
                    }

                    IsLoading = true;
                    var studentGoods = new List<BatchSubscribeData>();

                    // Collects the selected goods codes (not ids) for each student, and leaves out
                    // students with no codes. For example, two students with 2 and 0 ticks give
                    // one entry holding 2 codes.
                    foreach (var studentItem in StudentList)
                    {
                        var goodsids = new List<string>();
                        foreach (var goodsItem in studentItem.GoodsList)
                        {
                            if (goodsItem.Selected)
                            {
                                goodsids.Add(goodsItem.GoodsCode);
                            }
                        }
                        if (goodsids.Count > 0)
                        {
                            studentGoods.Add(new BatchSubscribeData() { student_id = studentItem.StudentId, codes = goodsids });
                        }
                    }
                    var resultData = JsonConvert.SerializeObject(studentGoods);
                    // The JSON payload is sent as Base64 of its UTF-8 bytes in the data form
                    // field.
                    resultData = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(resultData));
                    var res = await RestService.SendRequest(new Dictionary<string, string>()
                {
                    {"data",resultData }
                }, "purchase", "calc_price");

                    // On failure, the server's Data text is shown as the error message and
                    // IsLoading is cleared so the screen can be used again.
                    if (res.Code != RequestResultCode.Success)
                    {
                        await DisplayAlert("错误", res.Data.ToString(), "确定");
                        IsLoading = false;
                        tcs.SetResult(true);
                        return;
                    }

                    List<GoodsItemForDisplay> goods = null;
                    try
                    {
                        goods = JsonConvert.DeserializeObject<List<GoodsItemForDisplay>>(res.Data.ToString());
                        foreach (var g in goods)
                        {
                            // A priced code missing from the catalogue keeps the fallback unit
                            // string, so its price still displays.
                            GoodsItem item = _goodsList.FirstOrDefault(x => x.Code == g.Code);
                            string time = "元";
                            if (item != null)
                            {
                                time = CommonConstant.GetSaleUnits(item.ValidTime);
                            }
                            g.DisplayPrice = GetDisplayPrice(g.Price) + time;
                            // Price is in hundredths: a Price of 1990 with 3 students gives a
                            // TotalPrice of 59.7.
                            g.TotalPrice = g.Price * g.Students.Count / 100.00;
                        }

                    }
                    catch
                    {
                        IsLoading = false;
                        tcs.SetResult(true);
                        return;
                    }
                    // Waits for the payment page; only a result of true, not null or false, closes
                    // this screen.
                    var result = await NavigationService.Navigate<ZFViewModel, List<GoodsItemForDisplay>, bool?>(goods);
                    IsLoading = false;
                    if (result == true)
                    {
                        CloseCommand.Execute(null);
                    }
                    tcs.SetResult(true);
                });
            }
        }

        public System.Windows.Input.ICommand OpenSchoolGoodsCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The school's goods load beside the students; until they have come, a tap does nothing.
                    if (IsLoading || SchoolGoodsList == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    // A school good is only offered when at least one student is ticked.
                    if (!StudentList.Any(x => x.IsSelected))
                    {
                        await DisplayAlert("提示", "没有选中任何一名学生", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    //打开学校代充商品选择页面
                    var result = await NavigationService.Navigate<SelectGoodViewModel, List<SchoolGoodsItem>, SchoolGoodsItem>(SchoolGoodsList);
                    // A null result means the picker closed without a choice. RequestVip is not
                    // awaited, so the command finishes before the order request does.
                    if (result != null)
                    {
                        RequestVip(result);
                    }
                    tcs.SetResult(true);
                });
            }
        }


        /// <summary>
        /// A price in hundredths shown in yuan, e.g. 1990 gives "19.9".
        /// </summary>
        private static string GetDisplayPrice(double price)
        {
            return (price / 100).ToString("0.##");
        }

        private async void RequestVip(SchoolGoodsItem item)
        {
            // Builds a comma-separated id list with a comma after every id, for example "12,15,"
            // for two selected students.
            string ids = "";
            foreach (var stu in StudentList)
            {
                if (stu.IsSelected == true)
                {
                    ids += stu.StudentId + ",";
                }

            }

            // Sends one order request for the selected students and the chosen good's GoodId, then
            // reports success or shows the server's Data text.
            var res = await RestService.SendRequest(new Dictionary<string, string>
            {
                {"class_id",ClassId.ToString() },
                {"student_ids",ids},
                {"code",item.GoodId },
            }, "batch_vip", "create_one_key_batch_order");

            if (res.Code == RequestResultCode.Success)
                await DisplayAlert("提示", "已将消息发给教务长。", "确定");
            else
                await DisplayAlert("错误", res.Data.ToString(), "确定");
        }

    }
}
