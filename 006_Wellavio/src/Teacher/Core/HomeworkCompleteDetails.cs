/*
 * Shows, in a popup, which students of a class have completed one homework part, and holds the
 * selection state for a homework page. The popup view model receives a two-element id array in
 * Prepare and then starts LoadData from Initialize without waiting for it. LoadData sends a
 * "homework_class_complete" request on a background task and deserializes the reply into
 * ClassHomeworkCompleteItem objects, which the view binds through Items. HomeworkPageSubViewModel
 * stands apart from the popup: it holds two lists with a selected index for each, plus titles, an
 * enabled flag and an error text, and raises PropertyChanged only when a value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
    public class ClassHomeworkCompleteItem : INotifyPropertyChanged
    {
        /// <summary>
        /// With NullValueHandling.Ignore, a null or missing "head_url" in the JSON leaves the
        /// default image name in place rather than setting Avatar to null.
        /// </summary>
        [JsonProperty("head_url", NullValueHandling = NullValueHandling.Ignore)]
        public string Avatar
        {
            get; set;
        } = "grxx_tx.png";

        public string Name
        {
            get; set;
        }

        /// <summary>
        /// 是否完成
        /// </summary>
        [JsonProperty("is_complete", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Shared.Service.ServerBoolConvert))]
        public bool IsComplete
        {
            get; set;
        }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("complete_time", NullValueHandling = NullValueHandling.Ignore)]
        public long CompleteTime
        {
            get; set;
        }

        /// <summary>
        /// Completed rows show CompleteTime converted by ServerTimeToLocal and formatted like
        /// "2024-03-05 14:30". Incomplete rows show the fixed "not completed" text, so CompleteTime
        /// is not read when IsComplete is false.
        /// </summary>
        public string CompleteTimeForDisplay => IsComplete ? Shared.Service.Extensions.ServerTimeToLocal(CompleteTime).ToString("yyyy-MM-dd HH:mm") : "未完成";

        public bool Hintable
        {
            get; set;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// The navigation parameter is an int array ordered as class id and then part id.
    /// </summary>
    public class HomeworkCompleteDetailsViewModel : PopupNavigateViewModelBase<int[]>
    {
        private int _partsId;
        private int _classId;
        private List<ClassHomeworkCompleteItem> _items;
        /// <summary>
        /// Equals on two lists compares references. Assigning a new list, even one with the same
        /// contents, raises the change, while reassigning the same instance does nothing.
        /// </summary>
        public List<ClassHomeworkCompleteItem> Items
        {
            get => _items;
            set
            {
                if (Equals(Items, value))
                {
                    return;
                }

                _items = value;
                RaisePropertyChanged(nameof(Items));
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
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public HomeworkCompleteDetailsViewModel(MvvmCross.Navigation.IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// Starts as true so the view shows the loading state before LoadData has run.
        /// </summary>
        private bool _isLoading = true;

        /// <summary>
        /// The array must hold at least two elements, or indexing throws. Prepare runs before
        /// Initialize, which reads these fields.
        /// </summary>
        public override void Prepare(int[] parameter)
        {
            _partsId = parameter[1];
            _classId = parameter[0];
        }

        /// <summary>
        /// LoadData is async void and is not awaited, so Initialize completes while the request may
        /// still be pending. IsLoading tells the view when the data has arrived.
        /// </summary>
        public override Task Initialize()
        {
            LoadData(_classId, _partsId);
            return base.Initialize();
        }

        /// <summary>
        /// IsLoading is set to true again at the start, so the view also shows a loading state when
        /// this method is called again later.
        /// </summary>
        public async void LoadData(int classId, int partsId)
        {
            IsLoading = true;
            List<ClassHomeworkCompleteItem> data;
            try
            {
            data = await Task.Run(() =>
            {
                // The blocking .Result runs on a thread-pool thread inside Task.Run, not on the
                // caller's thread. A failure result code gives an empty list instead of
                // deserializing Data.
                var requestResult = RestService.SendRequest(
                    new Dictionary<string, string>()
                    {
                        ["cid"] = classId.ToString(),
                        ["pid"] = partsId.ToString()
                    },
                    module: "homework", action: "homework_class_complete", checkCache: false).Result;
                if (requestResult.Code == RequestResultCode.Success)
                {
                    return JsonConvert.DeserializeObject<List<ClassHomeworkCompleteItem>>(requestResult.Data.ToString());
                }
                else
                {
                    return new List<ClassHomeworkCompleteItem>();
                }
            });
            }
            catch (Exception)
            {
                data = new List<ClassHomeworkCompleteItem>();
            }

            // Items is assigned before IsLoading is cleared, so the list is already in place when
            // the loading state ends.
            Items = data;
            IsLoading = false;
        }

        /// <summary>
        /// A new command object is built on every read of this property. Its completion source is
        /// given true only after Close has finished.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (o, tcs) =>
        {
            await Close();
            tcs.SetResult(true);
        });
    }

    /// <summary>
    /// It keeps its own PropertyChanged plumbing rather than using a base class. Each setter
    /// returns early on an unchanged value, so bindings are notified only on real changes.
    /// </summary>
    public class HomeworkPageSubViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public field starting at -1. This class does not read or change it, and assigning it
        /// raises no notification.
        /// </summary>
        public int TAG = -1;

        public List<KeyValueItem> ListItems1
        {
            get => _listItems1;
            set
            {
                if (Equals(_listItems1, value))
                {
                    return;
                }

                _listItems1 = value;
                RaisePropertyChanged(nameof(ListItems1));
            }
        }
        private List<KeyValueItem> _listItems1;
        private int _selectedIndex1;
        private List<KeyValueItem> _listItems2;
        private int _selectedIndex2;
        private bool _isSelected;
        private string _name;
        private string _colTitle1;
        private string _colTitle2;

        public int SelectedIndex1
        {
            get => _selectedIndex1;
            set
            {
                if (_selectedIndex1 == value)
                {
                    return;
                }

                _selectedIndex1 = value;
                RaisePropertyChanged(nameof(SelectedIndex1));
            }
        }

        public List<KeyValueItem> ListItems2
        {
            get => _listItems2;
            set
            {
                if (Equals(_listItems2, value))
                {
                    return;
                }

                _listItems2 = value;
                RaisePropertyChanged(nameof(ListItems2));
            }
        }

        public int SelectedIndex2
        {
            get => _selectedIndex2;
            set
            {
                if (_selectedIndex2 == value)
                {
                    return;
                }

                _selectedIndex2 = value;
                RaisePropertyChanged(nameof(SelectedIndex2));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                // Ordinal comparison means two strings that differ only in case or
                // culture-specific form still count as a change.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string ColTitle1
        {
            get => _colTitle1;
            set
            {
                if (string.Equals(_colTitle1, value, StringComparison.Ordinal))
                {
                    return;
                }

                _colTitle1 = value;
                RaisePropertyChanged(nameof(ColTitle1));
            }
        }

        public string ColTitle2
        {
            get => _colTitle2;
            set
            {
                if (string.Equals(_colTitle2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _colTitle2 = value;
                RaisePropertyChanged(nameof(ColTitle2));
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (_isEnabled == value)
                {
                    return;
                }

                _isEnabled = value;
                RaisePropertyChanged(nameof(IsEnabled));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _errorMessage = value;
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }
        /// <summary>
        /// IsEnabled starts true and ErrorMessage starts as an empty string rather than null.
        /// Setting ErrorMessage to null therefore counts as a change.
        /// </summary>
        private bool _isEnabled = true;
        private string _errorMessage = string.Empty;

        /// <summary>
        /// Does nothing when no handler is attached, so setters can be used before any view binds.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
