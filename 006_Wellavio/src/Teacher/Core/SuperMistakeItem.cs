/*
 * Holds one record of a student's mistakes as read from JSON under the snake_case names given to
 * Newtonsoft. It also carries properties that are not serialized: IsSelect for selection, which
 * notifies bindings, and two texts derived from the JSON values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A student's mistakes of one kind in one unit. ErrorType 1 is listening, 2 grammar and 3
    /// reading.
    /// </summary>
    public class SuperMistakeItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty("module_id")]
        public int ModuleId { get; set; }

        [JsonProperty("module_name")]
        public string ModuleName { get; set; }

        [JsonProperty("unit_id")]
        public int UnitId { get; set; }

        [JsonProperty("unit_name")]
        public string UnitName { get; set; }

        [JsonProperty("error_type")]
        public int ErrorType { get; set; }

        [JsonProperty("title_count")]
        public int TitleCount { get; set; }

        [JsonProperty("data")]
        public List<SuperMistake> MistakeDatas { get; set; } = new List<SuperMistake>();

        private bool _isSelect;
        [JsonIgnore]
        public bool IsSelect
        {
            get => _isSelect;
            set
            {
                // Setting the same value raises no PropertyChanged, so bindings are not refreshed
                // for nothing.
                if (_isSelect == value)
                    return;
                _isSelect = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelect)));
            }
        }

        [JsonIgnore]
        public string FullUnitName => $"{ModuleName} {UnitName}";

        [JsonIgnore]
        public string ErrorTitleName
        {
            get
            {
                switch (ErrorType)
                {
                    case 1:
                        return "听力";
                    case 2:
                        return "语法";
                    case 3:
                        return "阅读";
                    // Any ErrorType other than 1 to 3, including 0, gives an empty title.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
