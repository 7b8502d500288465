/*
 * Drives a preview-task screen that shows a lesson template chosen by the mission's template code.
 * Prepare must run first: it stores the PreviewMission and new-course flag that Initialize then
 * reads through LoadTemplate. LoadTemplate creates the template view by reflection, gives it the
 * unit's resource path and the mission's resources from the teacher database, attaches a video
 * callback for SPS1 only, and then calls Init. ClosedCommand asks the template to unload before it
 * closes the page, and it keeps the page open if unloading throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SuperPreviewTaskViewModel : NavigateViewModelBase<object[]>    //MissionPage跳进来的课前预习界面
    {
        private PreviewMission _mission;// MissionType 用来区分口语评测/听说特训, MissionId用来加载口语评测练习记录, UnitId用来加载资源路径

        #region 视图数据绑定 

        private string _taskNo = string.Empty;
        public string TaskNo
        {
            get => _taskNo;
            set
            {
                if (string.Equals(_taskNo, value, StringComparison.Ordinal)) return;
                _taskNo = value;
                RaisePropertyChanged(() => TaskNo);
            }
        }

        private string _taskName = string.Empty;
        public string TaskName
        {
            get => _taskName;
            set
            {
                if (string.Equals(_taskName, value, StringComparison.Ordinal)) return;
                _taskName = value;
                RaisePropertyChanged(() => TaskName);
            }
        }
        // 钻石数量
        private int _currentDiamonds;
        public int CurrentDiamonds
        {
            get => _currentDiamonds;
            set
            {
                if (_currentDiamonds == value) return;
                _currentDiamonds = value;
                RaisePropertyChanged(() => CurrentDiamonds);
            }
        }
        PreviewTaskTemplateBase _currentTitleView;
        public PreviewTaskTemplateBase CurrentTitleView
        {
            get => _currentTitleView;
            private set
            {
                if (Equals(_currentTitleView, value)) return;
                _currentTitleView = value;
                RaisePropertyChanged(() => CurrentTitleView);
            }
        }
        bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        private bool _showVolume;
        public bool ShowVolume
        {
            get => _showVolume;
            set
            {
                if (_showVolume == value) return;
                _showVolume = value;
                RaisePropertyChanged(() => ShowVolume);
            }
        }
        private bool _isNewCourse;

        /// <summary>
        /// Private and set only in Prepare. LoadTemplate reads it to pick the newer variant of some
        /// template codes.
        /// </summary>
        bool IsNewCourse
        {
            get { return _isNewCourse; }
            set
            {
                
                if (_isNewCourse == value) return;
                _isNewCourse = value;
                RaisePropertyChanged(() => IsNewCourse);
            }
        }
        /// <summary>
        /// Non-test missions whose template is in this list get an empty OralEvaluationRecords
        /// list. The check uses the mission's own template code from before the new-course
        /// remapping, so "PO2" still matches when the created view is SPO4.
        /// </summary>
        private static readonly string[] OralEvalMissions = { "PW1", "PW2", "PS2", "PO2" };
        
        #endregion
        
        public SuperPreviewTaskViewModel(IMvxNavigationService service) : base(service)
        {

        }
        /// <summary>
        /// parameter[0] should be a PreviewMission and parameter[1] a boxed bool. The bool cast
        /// throws if parameter[1] is anything else. If parameter[0] is not a PreviewMission,
        /// _mission is null and the next line throws NullReferenceException.
        /// </summary>
        public override void Prepare(object[] parameter)
        {
            _mission = parameter[0] as PreviewMission;
            IsNewCourse = (bool)parameter[1];
            TaskNo = _mission.Name; TaskName = _mission.Title;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            LoadTemplate();
        }

        void LoadTemplate()
        {
            var tmp = _mission.Template;
            // For new courses, "PO1" becomes "PO3" and "PO2" becomes "PO4", and every other code
            // stays as it is. For example, "PO2" with IsNewCourse true creates SPO4.
            if (IsNewCourse)
            {
                if (tmp == "PO1")
                {
                    tmp = "PO3";
                }
                else if (tmp == "PO2")
                {
                    tmp = "PO4";
                }
            }
            
            // Builds the template class name, e.g. template "PO3" gives
            // Wellavio.Teacher.Core.SPO3. The name is not assembly-qualified, so the class must
            // live in this assembly. If no class is found, CreateInstance throws.
            var cls = System.Type.GetType("Wellavio.Teacher.Core.S" + tmp);
            // The as cast gives null if the created class does not derive from
            // PreviewTaskTemplateBase, and the next line would then throw.
            CurrentTitleView = Activator.CreateInstance(cls) as PreviewTaskTemplateBase;// 创建对应的试图
            // The unit's preview folder gets a trailing '/' so that templates can add file names
            // straight onto it.
            CurrentTitleView.TaskName = _mission.Title; CurrentTitleView.ResourcePath = DependencyService.Get<IFileHelper>().GetPreviewResourcePath(_mission.UnitId.ToString()) + '/';
            // A test mission first uses its own resources. If it has none, it falls back to the
            // resources of the unit's entry with the lowest MissionId among resources of the same
            // mission type.
            if (_mission.IsTest)//获取课前题练习资源
            {
                List<PreviewMissionResource> res = (Shared.Model.DB.DbHelper.DB as TeacherDbHelper).GetUnitTaskResourceForMissionId(_mission.Id).Result;
                if (res != null && res.Count > 0) CurrentTitleView.MissionResources = res;//数据库中有该测试题数据即直接使用
                else
                {//如果没有获取到测试题资源数据从模块中获取
                    List<PreviewMissionResource> list = (Shared.Model.DB.DbHelper.DB as TeacherDbHelper).GetUnitTaskResource(_mission.UnitId, (int)_mission.MissionType).Result;
                    if (list != null && list.Count > 0)
                    {
                        // For example, unit resources with MissionIds 12, 7 and 9 sort so that
                        // mission 7's resources are loaded.
                        list = list.OrderBy(x => x.MissionId).ToList();
                        CurrentTitleView.MissionResources = (Shared.Model.DB.DbHelper.DB as TeacherDbHelper).GetUnitTaskResourceForMissionId(list[0].MissionId).Result;
                    }
                }
            }
            else
            {
                // A non-test mission uses only its own resources, with no fallback, so whatever
                // the query returns is assigned as it is.
                CurrentTitleView.MissionResources = (Shared.Model.DB.DbHelper.DB as TeacherDbHelper).GetUnitTaskResourceForMissionId(_mission.Id).Result;
                if (OralEvalMissions.Contains(_mission.Template)) // 如果是需要口语评测的课前学习
                {
                    CurrentTitleView.OralEvaluationRecords = new List<OralEvaluationRecordDisplayItem>();
                }
            }

            if (CurrentTitleView is SPS1 sps) sps.AskPlayingVideo = PreviewTaskPageViewModel_AskPlayingVideo;

            // Init runs only after the name, path, resources and records are set, so the template
            // can use them. ShowVolume is read after Init.
            CurrentTitleView.Init();
            ShowVolume = CurrentTitleView.ShowVolumeController;
        }
        
        /// <summary>
        /// Stops any audio that is playing and resolves the file under the unit's preview folder.
        /// It then awaits the video player page until it closes, and forces portrait orientation
        /// again afterwards.
        /// </summary>
        private async void PreviewTaskPageViewModel_AskPlayingVideo(string file)
        {
            AudioPlayerManager.StopMediaPlaying();

            file = DependencyService.Get<IFileHelper>().GetPreviewResourcePath(_mission.UnitId + "/" + file);
            await NavigationService.Navigate<VideoPlayerViewModel, VideoPlayerData, bool>(new VideoPlayerData(file));

            DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
        }
        
        #region 与视图交互

        /// <summary>
        /// 点击退出
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Taps made while loading are ignored, but the task source is still completed so that
            // the command finishes.
            if (IsLoading)
            {
                tcs.SetResult(true);
                return;
            }

            if (CurrentTitleView != null)
            {
                try
                {
                    CurrentTitleView.Unload();
                }
                catch (InvalidOperationException ioe)
                {
                    // When Unload throws InvalidOperationException, its message is shown and the
                    // page stays open.
                    ToastManager.ShowError(ioe.Message);

                    tcs.SetResult(true);
                    return;
                }
            }

            await Close();
            tcs.SetResult(true);
        });

        #endregion
    }
}
