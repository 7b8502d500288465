/*
 * Shows the homework a teacher has sent to one class, grouped by send date, and lets the user open
 * one homework's exercise rows. Prepare stores the class and course ids, and Initialize starts
 * LoadData, which fetches the send record from the server, builds a sorted list of distinct send
 * dates and selects the last one. Selecting a homework switches to detail mode and runs
 * LoadHomeworkDetails, which builds TitleItems from the local database, the server or both,
 * depending on the homework type. IsLoading blocks the list, selection and playback commands while
 * either load runs. Talkie audio rows play through IMessagingManager with this view model as
 * listener, and the four listener callbacks update that row's SubTitleId and TitleThumbs.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 本地作业记录ViewModel
    /// </summary>
    public class HistoryRecordViewModel : NavigateViewModelBase<int[]>, IAudioPlayingListener
    {

        #region 绑定属性

        /// <summary>
        /// 是否正在加载
        /// </summary>
        public bool IsLoading 
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                // Each read of these command properties builds a new command, so raising them
                // makes bindings fetch a fresh instance; the command bodies still check IsLoading
                // when they run.
                RaisePropertyChanged(() => BackToListCommand);
                RaisePropertyChanged(() => SelectHomeworkCommand);
                RaisePropertyChanged(() => IsLoading);
            }
        }
        
        /// <summary>
        /// Starts true, so list, selection and playback commands do nothing until LoadData
        /// finishes.
        /// </summary>
        bool _isLoading = true;
        /// <summary>
        /// 是否为明细模式
        /// </summary>
        public bool IsDetailsMode
        {
            get => _isDetailsMode;
            set
            {
                if (_isDetailsMode == value)
                    return;
                _isDetailsMode = value;
                RaisePropertyChanged(() => IsDetailsMode);
            }
        }
        bool _isDetailsMode;
        /// <summary>
        /// 作业集合
        /// </summary>
        public List<HomeworkInfo> HomeworkList
        {
            get => _homeworkList;
            set
            {
                // Lists compare by reference here, so assigning the same instance raises nothing,
                // but a new list with the same contents does.
                if (Equals(HomeworkList, value))
                    return;
                _homeworkList = value;
                RaisePropertyChanged(() => HomeworkList);
            }
        }
        List<HomeworkInfo> _homeworkList;
        /// <summary>
        /// 当前日期
        /// </summary>
        public KeyValueItem CurrentDate
        {
            get => _currentDate;
            set
            {
                if (Equals(_currentDate, value))
                    return;
                _currentDate = value;
                RaisePropertyChanged(() => CurrentDate);
            }
        }
        /// <summary>
        /// 日期索引
        /// </summary>
        public int DateIndex
        {
            get => _dateIndex;
            set
            {
                if (_dateIndex == value)
                    return;
                _dateIndex = value;
                // The step commands are re-raised and CurrentDate is updated before DateIndex
                // itself is announced, so bindings on DateIndex see a matching CurrentDate.
                RaisePropertyChanged(() => LeftCommand);
                RaisePropertyChanged(() => RigthCommand);
                OnDateIndexChanged();
                RaisePropertyChanged(() => DateIndex);
            }
        }
        /// <summary>
        /// 是否显示提示
        /// </summary>
        public bool ShowMessage
        {
            get => _showMessage;
            set
            {
                if (_showMessage == value)
                    return;
                _showMessage = value;
                RaisePropertyChanged(() => ShowMessage);
            }
        }
        bool _showMessage = false;
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get => _message;
            set
            {
                if (string.Equals(_message, value, StringComparison.Ordinal))
                    return;
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }
        string _message = string.Empty;
        /// <summary>
        /// 标题集合
        /// </summary>
        public List<TitleDetailsItem> TitleItems
        {
            get => _titleItems;
            set
            {
                if (Equals(TitleItems, value))
                    return;
                _titleItems = value;
                RaisePropertyChanged(() => TitleItems);
            }
        }
        List<TitleDetailsItem> _titleItems;
        /// <summary>
        /// 详细标题
        /// </summary>
        public string DetailsTitle
        {
            get => _detailsTitle;
            set
            {
                if (string.Equals(_detailsTitle, value, StringComparison.Ordinal))
                    return;
                _detailsTitle = value;
                RaisePropertyChanged(() => DetailsTitle);
            }
        }
        string _detailsTitle = string.Empty;
        #endregion

        #region 绑定命令

        /// <summary>
        /// 关闭页面命令
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a,b) =>
        {
            await Close();
            b.SetResult(true);
        });
        /// <summary>
        /// 返回列表命令
        /// </summary>
        public ICommand BackToListCommand => new FreshAwaitCommand((a, b) =>
        {
            // Ignored while a load runs, so detail mode can't be left halfway through
            // LoadHomeworkDetails.
            if (!IsLoading)
            {
                IsDetailsMode = false;
                ShowMessage = false;
            }
            b.SetResult(true);
        });
        /// <summary>
        /// 选择作业命令
        /// </summary>
        public ICommand SelectHomeworkCommand => new FreshAwaitCommand((item, tcs) =>
        {
            if (!IsLoading)
            {
                //加载详细数据
                if (item is HomeworkInfo work)
                {
                    IsDetailsMode = true;
                    // _lastPartsId caches the homework whose rows are shown, so selecting it again
                    // reuses TitleItems instead of reloading.
                    if(work.PartsId != _lastPartsId)
                    {
                        // LoadHomeworkDetails is async void and not awaited, so the command
                        // completes at once; IsLoading, which it sets, covers the time until rows
                        // arrive.
                        LoadHomeworkDetails(work);
                    }
                }
            }
            tcs.SetResult(true);
        });
        /// <summary>
        /// 前一天命令
        /// </summary>
        public Command LeftCommand => new Command((param) =>
        {
            // Keeps DateIndex within 0 to _dates.Count - 1; Left steps toward index 0, the first
            // entry after sorting by key, and does nothing when no dates exist.
            if (DateIndex - 1 >= 0 && DateIndex - 1 < _dates.Count)
            {
                DateIndex--;
            }
        });
        /// <summary>
        /// 后一天命令
        /// </summary>
        public Command RigthCommand => new Command((param) =>
        {
            if (DateIndex + 1 >= 0 && DateIndex + 1 < _dates.Count)
            {
                DateIndex++;
            }
        });
        /// <summary>
        /// 选择标题命令
        /// </summary>
        public ICommand SelectedTitleCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            //选择练习
            if (!(item is TitleDetailsItem title))
            {
                tcs.SetResult(true);
                return;
            }
            // Wraps the tapped row as a one-item exercise set of Type 2, with StartIndex 0
            // pointing at that single item, so the exercise page opens directly on it.
            HomeworkType type = new HomeworkType()
            {
                Type = 2,
                CourseID = _courseId,
                StartIndex = 0,
                Items = new List<ExerciseItem> {
                    new ExerciseItem
                    {
                        Index = 1,
                        ID = title.SubTitleId,
                        TitleID = title.TitleId,
                        ExerciseIcon = title.TitleThumbs,
                        ExerciseTitle = title.TitleDescrip,
                        ExerciseState = ExerciseStateType.assignable
                    }
                }
            };
            // Waits for the exercise page to return, pauses 500 ms, then forces portrait
            // orientation again.
            await NavigationService.Navigate<ExerciseViewModel, HomeworkType, object>(type);
            await Task.Delay(500);
            DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
            tcs.SetResult(true);
        });
        /// <summary>
        /// Talkie答题命令
        /// </summary>
        public ICommand TalkieAudioCommand => new FreshAwaitCommand(async (a,b) =>
        {
            if (IsLoading)
            {
                b.SetResult(true);
                return;
            }
            TitleDetailsItem title = a as TitleDetailsItem;
            // SubTitleId doubles as a playing flag on Talkie rows: OnPrepared sets it to 1, and
            // OnStop and OnError reset it to 0. Tapping a playing row only stops it.
            if (title.SubTitleId == 1)
            {
                //暂停播放
                DependencyService.Get<IMessagingManager>().StopAudio();
            }
            else
            {
                // Any current audio is stopped and 500 ms pass before the new clip starts. TitleId
                // is passed as the clip id, which the listener callbacks parse back to find this
                // row.
                DependencyService.Get<IMessagingManager>().StopAudio();
                await Task.Delay(500);
                DependencyService.Get<IMessagingManager>().PlayAudio(title.TitleDescrip, this, title.TitleId.ToString());
            }
            b.SetResult(true);
        });
        /// <summary>
        /// 完成结果详情命令
        /// </summary>
        public ICommand CompleteDetailsCommand => new FreshAwaitCommand(async (param, tcs) =>
        {
            //跳转完成结果
            if (IsLoading)
            {
                tcs.SetResult(true);
                return;
            }
            int partsId = 0;
            // With no parameter the homework shown in detail mode is used; a parameter that does
            // not parse as an integer ends the command without navigating.
            if(param == null)
            {
                partsId = _lastPartsId;
            }
            else if(!int.TryParse(param.ToString(), out partsId))
            {
                tcs.SetResult(true);
                return;
            }
            // The target page receives class id first and homework id second.
            await NavigationService.Navigate<HomeworkCompleteDetailsViewModel, int[]>(new int[] {
                _classId,
                partsId
            });
            tcs.SetResult(true);
        });
        #endregion

        #region 私有字段

        List<KeyValueItem> _dates = new List<KeyValueItem>();

        int _classId = 0;
        int _courseId = 0;
        int _lastPartsId = 0;

        /// <summary>
        /// 当前日期
        /// </summary>
        KeyValueItem _currentDate = new KeyValueItem(string.Empty, string.Empty);

        /// <summary>
        /// 日期索引
        /// </summary>
        int _dateIndex = -1;

        #endregion

        #region 构造方法

        /// <summary>
        /// 初始化一个<see cref="HistoryRecordViewModel"/>的新实例
        /// </summary>
        /// <param name="service">Service</param>
        public HistoryRecordViewModel(IMvxNavigationService service) : base(service)
        {
        }

        #endregion

        #region 导航
        public override void Prepare(int[] parameter)
        {
            // Needs at least two elements: index 0 is the class id, index 1 the course id. Prepare
            // runs before Initialize, so LoadData sees both.
            _classId = parameter[0];
            _courseId = parameter[1];
        }

        public override Task Initialize()
        {
            // LoadData is async void and not awaited, so Initialize returns while the list is
            // still loading.
            LoadData(_classId);
            return base.Initialize();
        }

        private async void LoadData(int classId)
        {
            //加载作业列表
            var list = await Task.Run(() => 
            {
                // Runs on a pool thread, so blocking on .Result waits for the request without
                // holding the UI thread.
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    { "cid", classId.ToString() }
                }, "homework", "get_send_record").Result;
                if(result.Code == RequestResultCode.Success)
                {
                    try
                    {
                        // Null or empty data falls through to an empty list; the empty catch also
                        // turns any deserialization error into an empty list.
                        if (result.Data != null && !string.IsNullOrEmpty(result.Data.ToString()))
                        {
                            var tmpResult = JsonConvert.DeserializeObject<List<HomeworkInfo>>(result.Data.ToString());
                            foreach (var work in tmpResult)
                            {
                                if (string.IsNullOrEmpty(work.Note))
                                {
                                    // A homework without a note gets a generated name built from
                                    // its type, course, unit, custom flag and class hour.
                                    work.Note = HomeworkInfo.GetDefaultName(work.Type, work.CourseId, work.UnitId, work.IsCustom, 0, work.ClassHour);
                                }
                            }
                            return tmpResult;
                        }
                    }
                    catch { }
                }
                else
                {
                    // On a failed request the response data text is shown as the message and the
                    // list stays empty.
                    Message = result.Data.ToString();
                    ShowMessage = true;
                }
                return new List<HomeworkInfo>();
            });
            HomeworkList = list;
            // Distinct leaves one entry per send date. The text is split as four characters, then
            // two, then the rest, so a value shorter than six characters makes Substring throw.
            _dates = HomeworkList.Select(x => x.SendDate).Distinct().Select(x => {
                string tmpX = x.ToString();
                return new KeyValueItem(x, 
                    string.Format("{0}年{1}月{2}日",
                    tmpX.Substring(0,4),
                    tmpX.Substring(4,2),
                    tmpX.Substring(6)
                    ));
            }).OrderBy(x => x.Key).ToList();
            // Selects the last date after sorting, or -1 when none exist. If DateIndex is already
            // -1, the setter returns early and CurrentDate keeps its initial empty item.
            DateIndex = _dates.Count > 0 ? _dates.Count - 1 : -1;
            IsLoading = false;
        }

        private async void LoadHomeworkDetails(HomeworkInfo work)
        {
            //加载作业详情
            IsLoading = true;
            TitleItems = await Task.Run(()=> {
                var db = DbHelper.DB as TeacherDbHelper;
                // Every type except Talkie (7) needs the course's workbook pages stored locally;
                // without them a message names the course and no rows are returned. In that case
                // _lastPartsId is not updated, so the next selection retries.
                if (work.Type != 7)
                {
                    //判断是否存在书籍信息
                    var pages = db.GetCourseWorkbook(_courseId).Result;
                    if (pages == null || pages.Count == 0)
                    {
                        ShowMessage = true;
                        Message = string.Format("下载“{0}”课程的书籍资源后才能看到练习记录哦~",HomeworkCourse.GetCourse(_courseId).CourseName);
                        return new List<TitleDetailsItem>();
                    }
                }
                List<TitleDetailsItem> details = new List<TitleDetailsItem>();
                //获取习题信息、
                if (work.Type == 2 || work.IsCustom)
                {
                    //练习
                    var tmpResult = RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "pid", work.PartsId.ToString() },
                        { "type", work.Type.ToString() }
                    }, "homework", "get_homework_details").Result;
                    if(tmpResult.Code == RequestResultCode.Success)
                    {
                        if (tmpResult.Data == null || string.IsNullOrEmpty(tmpResult.Data.ToString()))
                            return new List<TitleDetailsItem>();
                        var items = JsonConvert.DeserializeObject<List<HomeworkDetailsItem>>(tmpResult.Data.ToString());
                        //显示标题
                        if (work.Type == 1)
                        {
                            // Only custom word homework reaches here, because non-custom type 1
                            // takes the word-list branch below; each server item becomes a row by
                            // WordId.
                            foreach(var item in items)
                            {
                                var tmpWord = db.GetOneFromPk<HomeworkWord>(item.WordId).Result;
                                details.Add(new TitleDetailsItem
                                {
                                    Type = work.Type,
                                    WordId = tmpWord.Id,
                                    TitleDescrip = tmpWord.Word
                                });
                            }
                        }
                        else
                        {
                            foreach (var item in items)
                            {
                                var title = db.GetOneFromPk<HomeworkWorkbookTitle>(item.TitleId).Result;
                                var subTitle = db.GetOneFromPk<HomeworkWorkbookSubTitle>(item.SubTitleId).Result;
                                details.Add(new TitleDetailsItem
                                {
                                    Type = work.Type,
                                    TitleId = item.TitleId,
                                    SubTitleId = item.SubTitleId,
                                    TitleThumbs = CommonConstant.RESOURCE_PATH_WORKBOOK + subTitle.Thumb,
                                    TitleDescrip = title.Description
                                });
                            }
                        }
                    }
                    
                }
                else if (work.Type == 0)
                {
                    //单元
                    var titles = db.GetTitleListFromUnit(work.UnitId, work.ClassHour).Result;
                    // Unit homework has one row per subtitle, so a title with three subtitles
                    // gives three rows sharing the title's description.
                    foreach (var title in titles)
                    {
                        //加载每个标题下的小标题
                        var subTitles = db.GetSubTitleList(title.Id).Result;
                        foreach (var subTitle in subTitles)
                        {
                            details.Add(new TitleDetailsItem
                            {
                                Type = work.Type,
                                TitleId = subTitle.TitleId,
                                SubTitleId = subTitle.Id,
                                TitleThumbs = CommonConstant.RESOURCE_PATH_WORKBOOK + subTitle.Thumb,
                                TitleDescrip = title.Description
                            });
                        }
                    }
                }
                else if (work.Type == 1)
                {
                    //单词
                    DbHelper db1 = DbHelper.DB;
                    // Non-custom word homework lists every word of the course and unit from the
                    // local database.
                    var words = db1.GetWordList(work.CourseId, work.UnitId).Result;
                    foreach (var item in words)
                    {
                        details.Add(new TitleDetailsItem
                        {
                            Type = work.Type,
                            WordId = item.Id,
                            TitleDescrip = item.Word
                        });
                    }
                }
                else if (work.Type == 7)
                {
                    //Talkie
                    var tmpResult = RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "pid", work.PartsId.ToString() }
                    }, "talkie", "homework_model").Result;
                    if (tmpResult.Code != RequestResultCode.Success)
                    {
                        ShowMessage = true;
                        Message = string.Format("获取练习内容失败:{0}", tmpResult.Data.ToString());
                        return new List<TitleDetailsItem>();
                    }
                    // Talkie content takes two requests: homework_model returns a model id in
                    // Data, and homework_resource with that id returns the resource list. Either
                    // failure shows the server text and returns no rows.
                    tmpResult = RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "mid", tmpResult.Data.ToString() }
                    }, "talkie", "homework_resource").Result;
                    if (tmpResult.Code != RequestResultCode.Success)
                    {
                        ShowMessage = true;
                        Message = string.Format("获取练习内容失败:{0}", tmpResult.Data.ToString());
                        return new List<TitleDetailsItem>();
                    }
                    var tmpDetails = JsonConvert.DeserializeObject<List<HomeworkTalkieTitleItem>>(tmpResult.Data.ToString());
                    foreach(var item in tmpDetails)
                    {
                        TitleDetailsItem tmpObj = new TitleDetailsItem()
                        {
                            Type = work.Type,
                            SubType = (int)item.Form,
                            TitleDescrip = item.Description
                        };
                        switch (item.Form)
                        {
                            case TalkieResourceType.Image:
                                //图片
                                tmpObj.TitleThumbs = item.Prop1.ToString() + "," + item.Prop2.ToString();
                                break;
                            case TalkieResourceType.Audio:
                                //音频
                                tmpObj.TitleThumbs = Math.Max(1, item.Prop1 / 1000).ToString();
                                tmpObj.TitleId = item.Id;
                                break;
                            case TalkieResourceType.Text:
                                break;
                            default:
                                break;
                        }
                        details.Add(tmpObj);
                    }
                }
                // Reached only when a branch finishes, including types matched by no branch, which
                // cache an empty list.
                _lastPartsId = work.PartsId;
                return details;
            });
            // Set after the rows are ready; clearing IsLoading then lets the commands act again.
            DetailsTitle = work.Note;
            IsLoading = false;
        }

        #endregion

        #region value change

        /// <summary>
        /// date index changed, update current date
        /// </summary>
        private void OnDateIndexChanged()
        {
            // An index outside the list, such as -1 with no dates, shows KeyValueItem.Empty.
            CurrentDate = DateIndex >= 0 && DateIndex < _dates.Count ? _dates[DateIndex] : KeyValueItem.Empty;
        }

        #endregion

        #region Players listener
        /// <summary>
        /// 播放回调
        /// </summary>
        /// <param name="id"></param>
        public void OnPrepared(string id)
        {
            // id is the TitleId string given to PlayAudio; int.Parse throws on non-numeric text.
            // Only the first row with that TitleId is marked; non-audio Talkie rows keep TitleId
            // 0.
            int intId = int.Parse(id);
            var item = TitleItems.FirstOrDefault(x => x.TitleId == intId);
            if (item != null)
                item.SubTitleId = 1;
        }
        /// <summary>
        /// 播放中回调
        /// </summary>
        /// <param name="id"></param>
        /// <param name="curPosition"></param>
        public void OnPlaying(string id, long curPosition)
        {
            int intId = int.Parse(id);
            var item = TitleItems.FirstOrDefault(x => x.TitleId == intId);
            if (item != null)
                item.TitleThumbs = Math.Max(1, curPosition / 1000).ToString();
        }
        /// <summary>
        /// 播放停止回调
        /// </summary>
        /// <param name="id"></param>
        /// <param name="complete"></param>
        public void OnStop(string id, bool complete)
        {
            int intId = int.Parse(id);
            var item = TitleItems.FirstOrDefault(x => x.TitleId == intId);
            // Clearing the flag lets the next tap on this row start playback again.
            if (item != null)
                item.SubTitleId = 0;
        }
        /// <summary>
        /// 播放出错回调
        /// </summary>
        /// <param name="id"></param>
        public void OnError(string id)
        {
            int intId = int.Parse(id);
            var item = TitleItems.FirstOrDefault(x => x.TitleId == intId);
            // An error resets the row the same way as a stop, so it can be tapped to retry.
            if (item != null)
                item.SubTitleId = 0;
        }
        #endregion
    }
}
