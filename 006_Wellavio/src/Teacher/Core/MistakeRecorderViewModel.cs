/*
 * Drives a mistake review screen that shows either a whole class's or one student's wrong answers
 * for the currently selected course. Prepare picks the mode and target from the navigation
 * parameters. Initialize checks that the course's workbook exists locally, and the command
 * properties then switch among unit, type, all and listening views. Workbook and word mistakes
 * come from the homework get_mistake request on a background task. They stay cached in
 * WorkbookItems and WordItems until a reload is asked for, and the type view only filters the
 * cached workbook list. ShowMessage acts as a shared gate: once it is true, every loader returns
 * at once.
 */
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model.DB;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Receives a two-element parameter list on navigation: element 0 is read as a boolean
    /// class/student flag, and element 1 is the class id or the student id.
    /// </summary>
    public class MistakeRecorderViewModel : NavigateViewModelBase<List<object>>
    {
        /// <summary>
        /// The class id, parsed from parameter[1] in class mode and sent as "cid".
        /// </summary>
        private int _classID;
        /// <summary>
        /// The student id, taken as text from parameter[1] in student mode and sent as "uid".
        /// </summary>
        private string _studentID;
        private bool _isClass;
        /// <summary>
        /// Taken from the selected class in Prepare, so it stays 0 if no class was selected.
        /// </summary>
        private int _courseId;
        /// <summary>
        /// Raised on the main thread after each workbook load, even when the cached list was kept.
        /// </summary>
        public event Action WorkbookListReloaded;
        /// <summary>
        /// Raised on the main thread after LoadTypeistakes rebuilds WorkbookTypeItems.
        /// </summary>
        public event Action TypeListReloaded;
        /// <summary>
        /// Indexed by the integer value of MistakeTypeInfo for workbook views, so that value must
        /// be 0–2. Index 2 is also fixed for the listening list, whatever MistakeTypeInfo holds.
        /// GroupKey is a property path on the items.
        /// </summary>
        private readonly MistakeRecorderSubViewModel[] _subViewModels = new[]
        {
            new MistakeRecorderSubViewModel {GroupKey = "UnitName" , Tag = "WB"},
            new MistakeRecorderSubViewModel {GroupKey = "RealErrorRate" , Tag= "WB"},
            new MistakeRecorderSubViewModel {GroupKey = "UnitName",Tag= "WD"}
        };
        /// <summary>
        /// Indexed by the integer value of ItemType in LoadTypeistakes, so that value must be 0–3.
        /// Each GroupKey names one of the four label fields the type filter tests.
        /// </summary>
        private readonly MistakeRecorderSubViewModel[] _typeSubViewModels = new[]
{
            new MistakeRecorderSubViewModel {GroupKey = "TitleItem.SLabel1" , Tag = "WB"},
            new MistakeRecorderSubViewModel {GroupKey = "TitleItem.SLabel2" , Tag = "WB"},
            new MistakeRecorderSubViewModel {GroupKey = "TitleItem.SLabel3" , Tag= "WB"},
            new MistakeRecorderSubViewModel {GroupKey = "TitleItem.SLabel4",Tag= "WB"}
        };
        #region Property
        private ObservableCollection<WorkbookMistake> _workbookItems;
        /// <summary>
        /// Replaced, not mutated, by each fresh load. Other views such as the type filter read from
        /// whatever instance is current.
        /// </summary>
        public ObservableCollection<WorkbookMistake> WorkbookItems
        {
            get => _workbookItems;
            set
            {
                if (Equals(WorkbookItems, value))
                    return;
                _workbookItems = value;
                // The command properties build a new Command on every read, so raising
                // PropertyChanged for them makes bound controls fetch fresh instances.
                RaisePropertyChanged(() => TypeImageCommand);
                RaisePropertyChanged(() => LexicalCommand);
                RaisePropertyChanged(() => SyntaxCommand);
                RaisePropertyChanged(() => TenseCommand);
                RaisePropertyChanged(() => VerbalCommand);

                RaisePropertyChanged(() => WorkbookItems);
            }
        }

        private ObservableCollection<WorkbookMistake> _worbookTypeItems;
        /// <summary>
        /// Holds the filtered subset of WorkbookItems that LoadTypeistakes builds for the selected
        /// label category.
        /// </summary>
        public ObservableCollection<WorkbookMistake> WorkbookTypeItems
        {
            get => _worbookTypeItems;
            set
            {
                if (Equals(WorkbookTypeItems, value)) return;
                _worbookTypeItems = value;

                RaisePropertyChanged(() => WorkbookTypeItems);
            }
        }
        private ObservableCollection<WordMistake> _wordItems;
        public ObservableCollection<WordMistake> WordItems
        {
            get => _wordItems;
            set
            {
                if (Equals(WordItems, value))
                    return;
                _wordItems = value;
                RaisePropertyChanged(() => WordItems);
            }
        }

        /// <summary>
        /// Holds one of the shared instances from _subViewModels or _typeSubViewModels, so the
        /// list's grouping follows the current view.
        /// </summary>
        private MistakeRecorderSubViewModel _workbookSubViewModel = new MistakeRecorderSubViewModel();
        public MistakeRecorderSubViewModel WorkbookSubViewModel
        {
            get => _workbookSubViewModel;
            set
            {
                if (Equals(_workbookSubViewModel, value))
                    return;
                _workbookSubViewModel = value;
                RaisePropertyChanged(() => WorkbookSubViewModel);
            }
        }

        private MistakeRecorderSubViewModel _wordSubViewModel = new MistakeRecorderSubViewModel();
        public MistakeRecorderSubViewModel WordSubViewModel
        {
            get => _wordSubViewModel;
            set
            {
                if (Equals(_wordSubViewModel, value))
                    return;
                _wordSubViewModel = value;
                RaisePropertyChanged(() => WordSubViewModel);
            }
        }
        /// <summary>
        /// Selects the view and, through its integer value, the grouping entry in _subViewModels.
        /// </summary>
        private MistakeType _mistakeType;

        public MistakeType MistakeTypeInfo
        {
            get => _mistakeType;
            set
            {
                if (_mistakeType == value)
                    return;
                _mistakeType = value;
                RaisePropertyChanged(() => MistakeTypeInfo);
            }
        }
        /// <summary>
        /// Chooses which label field LoadTypeistakes filters on, and which _typeSubViewModels entry
        /// it uses.
        /// </summary>
        private WorkbookItemType _itemType;
        public WorkbookItemType ItemType
        {
            get => _itemType;
            set 
            {
                if (_itemType == value)
                    return;
                _itemType = value;
                RaisePropertyChanged(() => TypeImageCommand);
                RaisePropertyChanged(() => LexicalCommand);
                RaisePropertyChanged(() => SyntaxCommand);
                RaisePropertyChanged(() => TenseCommand);
                RaisePropertyChanged(() => VerbalCommand);
                RaisePropertyChanged(() => ItemType);
            }
        }

        /// <summary>
        /// Shown only in the unit view and in the class-mode all view; the type and listening views
        /// hide it.
        /// </summary>
        private bool _isWorkboolVisible = true;
        public bool IsWorkboolVisible
        {
            get => _isWorkboolVisible;
            set
            {
                if (_isWorkboolVisible == value)
                    return;
                _isWorkboolVisible = value;
                RaisePropertyChanged(() => IsWorkboolVisible);
            }
        }

        private string _title = "班级错题";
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
        /// Starts true, so the screen shows loading until Prepare or a loader clears it.
        /// </summary>
        private bool _isLoading = true;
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

        private bool _showMessage;

        /// <summary>
        /// Once true, every load method returns at once, so the screen keeps showing TipMessage and
        /// no list is fetched.
        /// </summary>
        public bool ShowMessage
        {
            get => _showMessage;
            set
            {
                if (_showMessage == value)
                    return;
                _showMessage = value;
                RaisePropertyChanged(() => UnitImageCommand);
                RaisePropertyChanged(() => TypeImageCommand);
                RaisePropertyChanged(() => AllImageCommand);
                RaisePropertyChanged(() => ListenCommand);
                RaisePropertyChanged(() => LexicalCommand);
                RaisePropertyChanged(() => SyntaxCommand);
                RaisePropertyChanged(() => TenseCommand);
                RaisePropertyChanged(() => VerbalCommand);
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        private string _tipMessage = string.Empty;

        public string TipMessage
        {
            get => _tipMessage;
            set
            {
                if (string.Equals(_tipMessage, value, StringComparison.Ordinal))
                    return;
                _tipMessage = value;
                RaisePropertyChanged(() => TipMessage);
            }
        }

        private bool _isSingle;
        /// <summary>
        /// True only in student mode, set in Prepare. It changes how the view commands set TempBool
        /// and IsWorkboolVisible.
        /// </summary>
        public bool IsSingle
        {
            get => _isSingle;
            set
            {
                if (_isSingle == value)
                    return;
                _isSingle = value;
                RaisePropertyChanged(() => UnitImageCommand);
                RaisePropertyChanged(() => TypeImageCommand);
                RaisePropertyChanged(() => AllImageCommand);
                RaisePropertyChanged(() => ListenCommand);
                RaisePropertyChanged(() => IsSingle);
            }
        }

        private bool _tempBool;
        /// <summary>
        /// Set only by the view commands in student mode: true for the all view and false for the
        /// others.
        /// </summary>
        public bool TempBool
        {
            get => _tempBool;
            set
            {
                if (_tempBool == value)
                    return;
                _tempBool = value;
                RaisePropertyChanged(() => TempBool);
            }
        }

        #endregion

        public MistakeRecorderViewModel(IMvxNavigationService service) : base(service)
        {
        }

        #region Override

        /// <summary>
        /// With no selected class there is no course id, so loading is switched off and the mode
        /// fields keep their defaults.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            if (ToClassViewModel.SelectedClass == null)
            {
                IsLoading = false;
                return;
            }
            _courseId = ToClassViewModel.SelectedClass.CourseId;
            // Convert.ToBoolean accepts a bool or a text such as "True", so parameter[0] may come
            // in either form.
            if (Convert.ToBoolean(parameter[0]))
            {
                _isClass = true;
                _classID = Convert.ToInt32(parameter[1]);
                Title = "班级错题";
            }
            else
            {
                _isClass = false;
                _studentID = parameter[1].ToString();
                Title = "个人错题集";
                IsSingle = true;
            }
        }
        #endregion

        /// <summary>
        /// Runs after Prepare, so _courseId is already set here.
        /// </summary>
        public override async Task Initialize()
        {
            var courses = await DbHelper.DB.GetCourseWorkbook(_courseId);
            // An empty result means the course's workbook is not stored locally. The tip built
            // from the course name is shown instead, and the ShowMessage gate stops all later
            // loads.
            if (courses.Count == 0)
            {
                var courseName = HomeworkCourse.GetCourse(_courseId).CourseName;
                TipMessage = $"请到【班级-书库】页中下载课程【{courseName}】资源后再来查看错题吧！";
                ShowMessage = true;
                IsLoading = false;
                return;
            }

            // Passes reload so the first load always queries the server, even if the list was
            // somehow set.
            LoadWorkbookMistakes(true);
        }

        /// <summary>
        /// Routes to the class or student request according to the mode chosen in Prepare. Calls
        /// from the commands pass no reload, so a loaded list is reused.
        /// </summary>
        private void LoadWorkbookMistakes(bool reload = false)
        {
            if (ShowMessage) return;
            if (_isClass)
            {
                LoadWorkbookMistakesFromClass(reload);
                return;
            }
            LoadWorkbookMistakesFromStudent(reload);
        }

        private void LoadListenMistakes(bool reload = false)
        {
            if (ShowMessage) return;
            if (_isClass)
            {
                LoadListenMistakesFromClass(reload);
                return;
            }
            LoadListenMistakesFromStudent(reload);
        }

        /// <summary>
        /// async void, so callers return before the request ends. The list properties are set
        /// inside Task.Run on a worker thread, and the reload event and IsLoading reset are moved
        /// back to the main thread.
        /// </summary>
        private async void LoadWorkbookMistakesFromClass(bool reload = false)
        {
            if (ShowMessage) return;
            IsLoading = true;
            await Task.Run(async () =>
            {
                // Done before the cache check, so switching views regroups the same cached list
                // without another request.
                WorkbookSubViewModel = _subViewModels[(int)MistakeTypeInfo];
                if (WorkbookItems == null || reload)
                {
                    // Clears the old collection in place so the bound list empties before the new
                    // instance replaces it.
                    WorkbookItems?.Clear();
                    // Type 1 asks for workbook mistakes, keyed here by class id; the student
                    // variant sends course and uid instead.
                    var r = RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"type",1.ToString()},
                        {"cid",_classID.ToString()}
                    }, "homework", "get_mistake").Result;
                    if (r.Code == RequestResultCode.Success)
                    {
                        // An empty or missing payload gives an empty list instead of a JSON parse.
                        if (r.Data == null || string.IsNullOrEmpty(r.Data.ToString()))
                        {
                            WorkbookItems = new ObservableCollection<WorkbookMistake>();
                        }
                        else
                        {
                            WorkbookItems = JsonConvert.DeserializeObject<ObservableCollection<WorkbookMistake>>(r.Data.ToString());
                        }
                        // With at least one mistake, a check_homework request is sent for the
                        // first item's unit and this class. Its result is discarded.
                        if (WorkbookItems.Count > 0)
                        {
                            _ = await RestService.SendRequest(new Dictionary<string, string>
                            {
                                { "uid", WorkbookItems[0].UnitId.ToString()},
                                { "cid",_classID.ToString()}
                            }, "homework", "check_homework");
                        }
                    }
                    else
                    {
                        WorkbookItems = new ObservableCollection<WorkbookMistake>();
                        // A failed request leaves an empty list and then shows the server's Data
                        // text as the error. An empty message is shown if Data is null.
                        await DisplayAlert("错误", r.Data?.ToString() ?? string.Empty, "确定");
                    }
                }
            });
            // Runs whether or not a request was made, so views waiting on WorkbookListReloaded are
            // told every time.
            Device.BeginInvokeOnMainThread(() =>
            {
                WorkbookListReloaded?.Invoke();
                IsLoading = false;
            });
        }

        /// <summary>
        /// Same flow as the class loader, but the request is keyed by course and student id and no
        /// check_homework call follows.
        /// </summary>
        private async void LoadWorkbookMistakesFromStudent(bool reload = false)
        {
            if (ShowMessage) return;
            IsLoading = true;
            await Task.Run(async () =>
            {
                WorkbookSubViewModel = _subViewModels[(int)MistakeTypeInfo];
                if (WorkbookItems == null || reload)
                {
                    var sele = ToClassViewModel.SelectedClass?.Id;
                    WorkbookItems?.Clear();
                    var r = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "type",1.ToString()},
                        { "course",_courseId.ToString() },
                        { "uid",_studentID}
                    }, "homework", "get_mistake");
                    if (r.Code == RequestResultCode.Success)
                    {
                        if (r.Data == null || string.IsNullOrEmpty(r.Data.ToString()))
                        {
                            WorkbookItems = new ObservableCollection<WorkbookMistake>();
                        }
                        else
                        {
                            WorkbookItems = JsonConvert.DeserializeObject<ObservableCollection<WorkbookMistake>>(r.Data.ToString());
                        }
                    }
                    else
                    {
                        WorkbookItems = new ObservableCollection<WorkbookMistake>();
                        await DisplayAlert("错误", r.Data?.ToString() ?? string.Empty, "确定");
                    }
                }
            });
            Device.BeginInvokeOnMainThread(() =>
            {
                WorkbookListReloaded?.Invoke();
                IsLoading = false;
            });
        }

        /// <summary>
        /// Loads word mistakes with type 2, by class id. IsLoading is cleared right after the
        /// background task, with no reload event.
        /// </summary>
        private async void LoadListenMistakesFromClass(bool reload = false)
        {
            if (ShowMessage) return;
            IsLoading = true;
            await Task.Run(async () =>
            {
                // Word lists always use the third entry, which groups by UnitName and is tagged
                // differently from the workbook entries.
                WordSubViewModel = _subViewModels[2];
                if (WordItems == null || reload)
                {
                    WordItems?.Clear();
                    var r = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"type",2.ToString()},
                        {"cid",_classID.ToString()}
                    }, "homework", "get_mistake");
                    if (r.Code == RequestResultCode.Success)
                    {
                        if (r.Data == null || string.IsNullOrEmpty(r.Data.ToString()))
                        {
                            WordItems = new ObservableCollection<WordMistake>();
                        }
                        else
                        {
                            WordItems = JsonConvert.DeserializeObject<ObservableCollection<WordMistake>>(r.Data.ToString());
                        }
                    }
                    else
                    {
                        WordItems = new ObservableCollection<WordMistake>();
                        await DisplayAlert("错误", r.Data.ToString(), "确定");
                    }
                }
            });
            IsLoading = false;
        }

        /// <summary>
        /// Student version of the listening load, keyed by course and student id.
        /// </summary>
        private async void LoadListenMistakesFromStudent(bool reload = false)
        {
            if (ShowMessage) return;
            IsLoading = true;
            await Task.Run(async () =>
            {
                WordSubViewModel = _subViewModels[2];
                if (WordItems == null || reload)
                {
                    WordItems?.Clear();
                    var sele = ToClassViewModel.SelectedClass?.Id;
                    var r = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"type",2.ToString()},
                        {"course",_courseId.ToString()},
                        {"uid" ,_studentID.ToString()}
                    }, "homework", "get_mistake");
                    if (r.Code == RequestResultCode.Success)
                    {
                        if (r.Data == null || string.IsNullOrEmpty(r.Data.ToString()))
                        {
                            WordItems = new ObservableCollection<WordMistake>();
                        }
                        else
                        {
                            WordItems = JsonConvert.DeserializeObject<ObservableCollection<WordMistake>>(r.Data.ToString());
                        }
                    }
                    else
                    {
                        WordItems = new ObservableCollection<WordMistake>();
                        await DisplayAlert("错误", r.Data.ToString(), "确定");
                    }
                }
            });
            IsLoading = false;
        }

        /// <summary>
        /// Needs no request: it only filters the current WorkbookItems. If none have been loaded
        /// yet, the result is empty.
        /// </summary>
        private void LoadTypeistakes()
        {
            if (ShowMessage) return;
            if (WorkbookItems == null)
                WorkbookItems = new ObservableCollection<WorkbookMistake>();
            IsLoading = true;
            // Picks the grouping before the switch, so the same index rule for ItemType applies
            // here.
            WorkbookSubViewModel = _typeSubViewModels[(int)ItemType];
            switch (ItemType)
            {
                case WorkbookItemType.Lexical:
                    // Keeps only items whose matching label field is non-empty. For example, with
                    // ItemType Syntax, an item with an empty SLabel2 is left out even if SLabel1
                    // is set.
                    WorkbookTypeItems = new ObservableCollection<WorkbookMistake>(WorkbookItems.Where(x => !string.IsNullOrEmpty(x.TitleItem.SLabel1)));
                    break;
                case WorkbookItemType.Syntax:
                    WorkbookTypeItems = new ObservableCollection<WorkbookMistake>(WorkbookItems.Where(x => !string.IsNullOrEmpty(x.TitleItem.SLabel2)));
                    break;
                case WorkbookItemType.Tense:
                    WorkbookTypeItems = new ObservableCollection<WorkbookMistake>(WorkbookItems.Where(x => !string.IsNullOrEmpty(x.TitleItem.SLabel3)));
                    break;
                case WorkbookItemType.Verbal:
                    WorkbookTypeItems = new ObservableCollection<WorkbookMistake>(WorkbookItems.Where(x => !string.IsNullOrEmpty(x.TitleItem.SLabel4)));
                    break;
                // Any other ItemType value gives an empty type list.
                default:
                    WorkbookTypeItems = new ObservableCollection<WorkbookMistake>();
                    break;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                TypeListReloaded?.Invoke();
                IsLoading = false;


            });
        }
        #region Command
        /// <summary>
        /// Unit view: shows the workbook list and regroups the cached workbook mistakes, loading
        /// them only if none exist.
        /// </summary>
        public Command UnitImageCommand => new Command(() =>
        {
            if (IsSingle)
                TempBool = false;
            MistakeTypeInfo = MistakeType.Unit;
            IsWorkboolVisible = true;
            LoadWorkbookMistakes();
        });
        /// <summary>
        /// Type view: hides the workbook list and shows the label-filtered list for the current
        /// ItemType.
        /// </summary>
        public Command TypeImageCommand => new Command(() =>
        {
            MistakeTypeInfo = MistakeType.Type;
            if (IsSingle)
                TempBool = false;
            IsWorkboolVisible = false;
            LoadTypeistakes();
        });
        /// <summary>
        /// All view: in student mode TempBool turns on and the workbook list is hidden, while in
        /// class mode the workbook list stays visible.
        /// </summary>
        public Command AllImageCommand => new Command(() =>
        {
            MistakeTypeInfo = MistakeType.All;
            if (IsSingle)
                TempBool = true;
            if (IsSingle)
                IsWorkboolVisible = false;
            else
                IsWorkboolVisible = true;
            LoadWorkbookMistakes();
        });
        /// <summary>
        /// Listening view: hides the workbook list and loads word mistakes, fetching them only on
        /// first use.
        /// </summary>
        public Command ListenCommand => new Command(() =>
        {
            MistakeTypeInfo = MistakeType.Listen;
            if (IsSingle)
                TempBool = false;
            IsWorkboolVisible = false;
            LoadListenMistakes();
        });
        /// <summary>
        /// Each category command sets ItemType first, so its setter refreshes the bound commands
        /// before the filter runs.
        /// </summary>
        public Command LexicalCommand => new Command(() =>
        {
            ItemType = WorkbookItemType.Lexical;
            LoadTypeistakes();
        });
        public Command SyntaxCommand => new Command(() =>
        {
            ItemType = WorkbookItemType.Syntax;
            LoadTypeistakes();
        });
        public Command TenseCommand => new Command(() =>
        {
            ItemType = WorkbookItemType.Tense;
            LoadTypeistakes();
        });
        public Command VerbalCommand => new Command(() =>
        {
            ItemType = WorkbookItemType.Verbal;
            LoadTypeistakes();
        });
        /// <summary>
        /// FreshAwaitCommand passes the command parameter and a completion source. SetResult must
        /// be called, or the awaiting caller is never completed.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            b.SetResult(true);
        });
        /// <summary>
        /// The tapped item's data must be a WorkbookMistake. Other data, or a parameter that is not
        /// ItemTappedEventArgs, just completes the command without navigation.
        /// </summary>
        public ICommand ItemTappedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            if (item is Syncfusion.ListView.XForms.ItemTappedEventArgs args)
            {
                if (!(args.ItemData is WorkbookMistake workbook))
                {
                    tcs.SetResult(true);
                    return;
                }
                // Builds a one-exercise homework of type 2 that starts at index 0, so the exercise
                // screen opens on this single mistake.
                var homeworkPageData = new HomeworkType
                {
                    Type = 2,
                    CourseID = _courseId,
                    StartIndex = 0,
                    Items = new List<ExerciseItem>(new[]
                    {
                        new ExerciseItem
                        {
                            // The only exercise in the list, numbered from 1, while StartIndex
                            // above counts from 0.
                            Index = 1,
                            ID = workbook.SubTitleId,
                            TitleID = workbook.TitleId,
                            ExerciseTitle = workbook.Description,
                            ExerciseState = ExerciseStateType.assignable
                        }

                    })
                };
                // The completion source is set only after navigation returns, so the tap stays
                // pending until then.
                await NavigationService.Navigate<ExerciseViewModel, HomeworkType, object>(homeworkPageData);
            }
            tcs.SetResult(true);
        });
        #endregion
    }

}
