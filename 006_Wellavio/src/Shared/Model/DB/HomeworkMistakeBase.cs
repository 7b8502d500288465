using System.Linq;
using System.ComponentModel;
using SQLite;
using Newtonsoft.Json;
using PropertyChanged;
using Wellavio.Shared.Service;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// PropertyChanged.Fody weaves the raising of PropertyChanged into the setters;
    /// NotifyPropertyChanged raises it by hand for the properties a setter's change affects.
    /// </summary>
    public class HomeworkMistakeBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [PrimaryKey]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }
        [JsonProperty(PropertyName = "user_id")]
        public string UserId { get; set; }
        [JsonProperty(PropertyName = "class_id")]
        public int ClassId { get; set; }
        [JsonProperty(PropertyName = "marked")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool Marked { get; set; }
        [JsonProperty(PropertyName = "create_time")]
        public int CreateTime { get; set; }
        /// <summary>
        /// Local-only flags: stored in SQLite, never read from or written to JSON.
        /// </summary>
        [JsonIgnore]
        public bool Upload { get; set; }
        [JsonIgnore]
        public bool Markable { get; set; }


        protected string _unitNmae = string.Empty;
        /// <summary>
        /// Not a column. Looked up once in HomeworkCourse.UnitList and cached; a UnitId that no
        /// unit has gives an empty name. An empty name is looked up again on every read.
        /// </summary>
        [SQLite.Ignore]
        public virtual string UnitName
        {
            get
            {
                if (string.IsNullOrEmpty(_unitNmae))
                {
                    var temp = HomeworkCourse.UnitList.FirstOrDefault(y => y.Id == this.UnitId);
                    _unitNmae = temp?.UnitName ?? string.Empty;
                }
                return _unitNmae;
            }
        }


    }
}
