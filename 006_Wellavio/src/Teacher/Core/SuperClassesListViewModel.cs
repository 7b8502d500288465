/*
 * Backs the class list page with the commands its buttons and list bind to, and with the
 * four-group TeacherListInfo collection the list shows. On initialization it first fills the
 * groups from a cached JSON string, then awaits a service call and turns the PendingData result
 * into IsLoading changes and toasts. Commands are built lazily on first read and reused
 * afterwards. Most navigating commands check CanNavigate on the injected navigation service first,
 * and TeacherManageCommand shares the _busy flag with InitializeAsync, which clears it at the end.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Navigation;
using Plugin.Toast;
using Wellavio.Teacher.Core;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;

namespace Wellavio.Teacher.Core
{
    public class SuperClassesListViewModel : ViewModelBase
    {
        #region 构造函数
        /// <summary>
        /// Only forwards the navigation service to the base class; no other state is set here.
        /// </summary>
        public SuperClassesListViewModel(IMvxNavigationService navigationService)
            : base(navigationService)
        {
        }
        #endregion

        #region 命令
        #region 热点图

        ICommand _heatImageCommand;
        /// <summary>
        /// 热点图命令
        /// </summary>
        public ICommand HeatImageCommand
        {
            get
            {
                // Every command property follows this pattern: the command is created on the first
                // read and the same instance is returned afterwards, so bindings always see one
                // object.
                if (_heatImageCommand == null)
                {
                    _heatImageCommand = new Command(e =>
                    {
                        // The heat-map object comes from the IoC container and gets its background
                        // image right away, while the navigation stack is handed to it later on
                        // the main thread.
                        ListViewHeatMap heatMap = Mvx.IoCProvider.Resolve<ListViewHeatMap>();
                        heatMap.BackgroundImage = new AppBackGroundImageGenerator().RawImageSource;
                        // The InvokeOnMainThreadAsync task is not awaited, so the command returns
                        // before AppPages is assigned.
                        Device.InvokeOnMainThreadAsync(()=>
                        {
                            heatMap.AppPages = Mvx.IoCProvider.Resolve<App>().NavigationPage.Navigation.NavigationStack;
                        });
                    });
                }
                return _heatImageCommand;
            }
        }
        #endregion

        #region 关闭

        ICommand _closedCommand;
        /// <summary>
        /// 关闭命令
        /// </summary>
        public ICommand ClosedCommand
        {
            get
            {
                if (_closedCommand == null)
                {
                    _closedCommand = new Command(async e =>
                    {
                        // Nothing happens when navigation to SubLoginViewModel is not allowed.
                        if (NavigationService.CanNavigate(typeof(SubLoginViewModel)))
                        {
                            // SynchroAnimation on the shared tabbed-page view model is switched
                            // off for the whole transition, including a 160 ms pause before
                            // navigating, and is switched back on only after the tabbed page has
                            // left the back stack.
                            FirstTabbedPageViewModel tabbedViewModel = Mvx.IoCProvider.Resolve<FirstTabbedPageViewModel>();
                            tabbedViewModel.SynchroAnimation=false;

                            await Task.Delay(160);

                            await NavigationService.Navigate<SubLoginViewModel>();
                            // Removing FirstTabbedPageViewModel after the login page is pushed
                            // means going back from SubLoginViewModel does not return to the
                            // tabbed page.
                            NavigationService.RemoveFromBackStack<FirstTabbedPageViewModel>();
                            tabbedViewModel.SynchroAnimation=true;
                        }
                    });
                }
                return _closedCommand;
            }
        }
        #endregion

        #region AccountContentView

        ICommand _showAccountContentViewCommand;
        /// <summary>
        /// 切换AccountContentView显示状态.
        /// </summary>
        public ICommand ShowAccountContentViewCommand
        {
            get
            {
                if (_showAccountContentViewCommand == null)
                {
                    _showAccountContentViewCommand = new Command(e =>
                        {
                            // The command parameter must be a boxed SuperClass_Index, because a
                            // null or any other value makes the cast throw; the toggling itself is
                            // done by SuperClicked on the collection.
                            TeacherListInfo.SuperClicked((SuperClass_Index)e);
                        });
                }

                return _showAccountContentViewCommand;
            }
        }

        #endregion
        #region TeacherManage

        ICommand _teacherManageCommand;
        /// <summary>
        /// 教师管理命令
        /// </summary>
        public ICommand TeacherManageCommand
        {
            get
            {
                if (_teacherManageCommand == null)
                {
                    _teacherManageCommand = new Command(async e =>
                    {
                        // _busy drops repeated taps while an earlier run is still awaiting
                        // navigation, because it is set before the await and cleared after it.
                        if(_busy)
                        {
                            return;
                        }
                        _busy = true;

                        // Without a network connection, the command only sets and clears _busy.
                        if (Uti.CheckNetworkStatus())
                        {
                            if (NavigationService.CanNavigate(typeof(SuperClassesAllmightViewModel)))
                                await NavigationService.Navigate<SuperClassesAllmightViewModel>();
                        }

                        _busy = false;
                    });
                }
                return _teacherManageCommand;
            }
        }
        #endregion
        #region 教学资讯

        ICommand _educationalNewsCommand;
        /// <summary>
        /// 教学资讯命令
        /// </summary>
        public ICommand EducationalNewsCommand
        {
            get
            {
                if (_educationalNewsCommand == null)
                {
                    _educationalNewsCommand = new Command(async e =>
                    {
                        if (NavigationService.CanNavigate(typeof(SuperEducationalNewsViewModel)))
                        {
                            // The parameter is cast to EducationalNewsViewState, and both named
                            // states open the same view model with that state as the navigation
                            // parameter. Any other value is ignored.
                            switch ((EducationalNewsViewState)e)
                            {
                                case EducationalNewsViewState.官方资讯:
                                    await NavigationService.Navigate<SuperEducationalNewsViewModel>((EducationalNewsViewState)e);
                                    break;
                                case EducationalNewsViewState.我的资讯:
                                    await NavigationService.Navigate<SuperEducationalNewsViewModel>((EducationalNewsViewState)e);
                                    break;
                                default:
                                    break;
                            }
                        }
                    });
                }
                return _educationalNewsCommand;
            }
        }
        #endregion
        #region TutorialCommand

        ICommand _tutorialCommand;
        /// <summary>
        /// 教程命令
        /// </summary>
        public ICommand TutorialCommand
        {
            get
            {
                if (_tutorialCommand == null)
                {
                    _tutorialCommand = new Command(async (e) =>
                    {
                        // The popup page comes from the IoC container, and its BindingContext must
                        // be a ViewModelBase, or the cast throws.
                        var tmpTutorial=Mvx.IoCProvider.Resolve<TutorialPopupPage_Super>();

                        ViewModelBase tmpViewModel=(ViewModelBase)tmpTutorial.BindingContext;
                        // The popup's view model is initialized with a null parameter, and the
                        // command waits for that to finish before pushing the popup, so the popup
                        // appears already initialized.
                        await tmpViewModel.InitializeAsync(null);

                        await PopupNavigation.Instance.PushAsync(tmpTutorial);
                    });

                }
                return _tutorialCommand;
            }
        }
        #endregion
        #region 新消息提示
        
        ICommand _newMessageCommand;
        /// <summary>
        /// 新消息提示命令
        /// </summary>
        public ICommand NewMessageCommand
        {
            get
            {
                if (_newMessageCommand == null)
                {
                    _newMessageCommand = new Command(tap =>
                    {
                        switch ((SuperClass_Index)tap)
                        {
                            case SuperClass_Index.无作业班级在前:
                                break;
                            case SuperClass_Index.作业类型:
                                break;
                            case SuperClass_Index.统计练习类型:
                                break;
                            case SuperClass_Index.全部班级:
                                break;
                            default:
                                break;
                        }
                    });
                }

                return _newMessageCommand;
            }
        }
        #endregion
        #endregion

        #region 属性

        /// <summary>
        /// Four fixed groups, each starting with only a ClassInfoText message.
        /// LoadListInfoFromCache and HandleServicePendingData index this collection with
        /// (int)SuperClass_Index, so those indexes rely on this entry order: no-core, score, teach,
        /// all.
        /// </summary>
        ObservableCollection<SuperTeacherInfo> _teacherListInfo=new ObservableCollection<SuperTeacherInfo>
        {
            new SuperTeacherInfo
            {
                ClassInfoText=StringProvider.NO_CLASS,
            },
            new SuperTeacherInfo
            {
                ClassInfoText=StringProvider.SCORE_READY,
            },
            new SuperTeacherInfo
            {
                ClassInfoText=StringProvider.TEACH_STATIS_READY,
            },
            new SuperTeacherInfo
            {
                ClassInfoText=StringProvider.ALL_CLASS_READY,
            },
        };
        /// <summary>
        /// 教师信息列表
        /// </summary>
        /// <value>The teacher list info.</value>
        public ObservableCollection<SuperTeacherInfo> TeacherListInfo
        {
            get
            {
                // Read-only, so the instance is never replaced, and the page's ItemsSource binding
                // sees changes only through the collection and its entries.
                return _teacherListInfo;
            }
        }
        #endregion
        #region ViewModel方法
        public override async Task InitializeAsync(object param)
        {
            // Base initialization runs first, and then cached data is loaded before the slower
            // service call, so the list can show cached content while the request is pending.
            await base.InitializeAsync(param);

            //从缓存加载数据
            LoadListInfoFromCache();

            SuperService _superSvc = new SuperService();
            // The awaited PendingData result decides IsLoading and any toast.
            PendingData<string, float> _getData = await _superSvc.GetListPageInfo(true);
            HandleServicePendingData(_getData);

            // _busy is cleared only after the service result has been handled.
            _busy=false;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 先加载缓存的数据
        /// </summary>
        private void LoadListInfoFromCache()
        {
            // A null or empty cache string leaves the four groups with their placeholder texts.
            if (string.IsNullOrEmpty(LocalTeacherInfo.SuperClassListInfoCache))
                return;

            // Each group is filled from its own list in the cached object: NoCores, ScoreList,
            // TeachList and AllList. Each list goes through InitListInfo as a ToList copy, and
            // ClassInfo then receives the cached sequences themselves.
            var _infoCache = Uti.JsonToObject<SuperTeacherListInfo>(LocalTeacherInfo.SuperClassListInfoCache);
            TeacherListInfo[(int)SuperClass_Index.无作业班级在前].InitListInfo(_infoCache.NoCores.ToList());
            TeacherListInfo[(int)SuperClass_Index.作业类型].InitListInfo(_infoCache.ScoreList.ToList());
            TeacherListInfo[(int)SuperClass_Index.统计练习类型].InitListInfo(_infoCache.TeachList.ToList());
            TeacherListInfo[(int)SuperClass_Index.全部班级].InitListInfo(_infoCache.AllList.ToList());
            TeacherListInfo[(int)SuperClass_Index.无作业班级在前].ClassInfo = _infoCache.NoCores;
            // SortOut is called for the no-core group only, right after its ClassInfo is set.
            TeacherListInfo[(int)SuperClass_Index.无作业班级在前].SortOut();
            TeacherListInfo[(int)SuperClass_Index.作业类型].ClassInfo = _infoCache.ScoreList;
            TeacherListInfo[(int)SuperClass_Index.统计练习类型].ClassInfo = _infoCache.TeachList;
            TeacherListInfo[(int)SuperClass_Index.全部班级].ClassInfo = _infoCache.AllList;
        }
        /// <summary>
        /// 处理服务返回的Pending数据
        /// </summary>
        private void HandleServicePendingData(PendingData<string, float> _getData)
        {
            // A null result returns without touching IsLoading or showing a toast.
            if (_getData == null)
                return;

            switch (_getData.State)
            {
                case PendingDataState.DataOK:
                    // DataOK clears IsLoading and re-sorts the no-core group only when
                    // ExtraKeyValue exists with key OK, and otherwise this state changes nothing.
                    if (_getData.ExtraKeyValue != null && _getData.ExtraKeyValue.Key == ServiceStatusCode.OK)
                    {
                        IsLoading = false;
                        //整理但不刷新
                        TeacherListInfo[(int)SuperClass_Index.无作业班级在前].SortOut();
                    }
                    break;
                // ServiceOK always clears IsLoading, and with no ExtraKeyValue nothing more
                // happens. NO_PERMISSION gets its own toast, and every other key, OK included,
                // shows the generic service error toast.
                case PendingDataState.ServiceOK:
                    IsLoading = false;
                    if (_getData.ExtraKeyValue == null)
                        break;
                    switch (_getData.ExtraKeyValue.Key)
                    {
                        case ServiceStatusCode.NO_PERMISSION:
                            new UtilDependencyService().TargetPlatformService.ShowToast(StringProvider.NO_PERMISSION, ToastLength.Long);
                            break;
                        default:
                            new UtilDependencyService().TargetPlatformService.ShowToast(StringProvider.SERVICE_ERROR_INFO, ToastLength.Long);
                            break;

                    }
                    break;
                // Any other state clears IsLoading and shows the generic service error toast.
                default:
                    IsLoading = false;
                    new UtilDependencyService().TargetPlatformService.ShowToast(StringProvider.SERVICE_ERROR_INFO, ToastLength.Long);
                    break;
            }
        }
        #endregion
    }
}
