/*
 * ClassDetail describes a class and is both JSON-serialized and bound to the UI through
 * INotifyPropertyChanged. Each setter returns early when the value is unchanged, so
 * PropertyChanged fires only on a real change. Some setters also raise events for the read-only
 * properties computed from them. Because OptOut serializes every public member not marked
 * JsonIgnore, Id, Points and Ranking travel under their own property names. The CourseId lookups
 * read the shared HomeworkCourse.CourseList, so their results depend on that list being loaded.
 */
using Newtonsoft.Json;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;
using System.ComponentModel;
using System.Linq;

namespace Wellavio.Shared.Model
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ClassDetail : INotifyPropertyChanged
    {
        /// <summary>
        /// NonSerialized targets the compiler-generated backing field of the event, keeping
        /// subscribers out of serialized data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        private int id;
        public int Id
        {
            get => id;
            set
            {
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        private string teacherId;

        [JsonProperty("teacher_id")]
        public string TeacherId
        {
            get => teacherId;
            set
            {
                // The static string.Equals compares ordinally and accepts nulls on either side, so
                // setting null over null raises no event.
                if (string.Equals(teacherId, value))
                {
                    return;
                }
                teacherId = value;
                OnPropertyChanged(nameof(TeacherId));
            }
        }


        private string schoolName;

        [JsonProperty("school_name")]
        public string SchoolName
        {
            get => schoolName;
            set
            {
                if (string.Equals(schoolName, value))
                {
                    return;
                }
                schoolName = value;
                OnPropertyChanged(nameof(SchoolName));
            }
        }


        private string className = string.Empty;

        [JsonProperty("class_name")]
        public string ClassName
        {
            get => className;
            set
            {
                if (string.Equals(className, value))
                {
                    return;
                }
                className = value;
                OnPropertyChanged(nameof(ClassName));
            }
        }


        private int studentCounts;

        [JsonProperty("nums")]
        public int StudentCounts
        {
            get => studentCounts;
            set
            {
                if (studentCounts == value)
                {
                    return;
                }
                studentCounts = value;
                OnPropertyChanged(nameof(StudentCounts));
            }
        }


        private bool isStop;

        /// <summary>
        /// The server's is_stop value is turned into a bool by ServerBoolConvert rather than read
        /// directly.
        /// </summary>
        [JsonConverter(typeof(ServerBoolConvert))]
        [JsonProperty("is_stop")]
        public bool IsStop
        {
            get => isStop;
            set
            {
                if (isStop == value)
                {
                    return;
                }
                isStop = value;
                OnPropertyChanged(nameof(IsStop));
            }
        }


        private string imId;

        /// <summary>
        /// With Ignore, a null ImId is left out when serializing, and a JSON null does not
        /// overwrite the current value when deserializing.
        /// </summary>
        [JsonProperty("im_id", NullValueHandling = NullValueHandling.Ignore)]
        public string ImId
        {
            get => imId;
            set
            {
                if (string.Equals(imId, value))
                {
                    return;
                }
                imId = value;
                OnPropertyChanged(nameof(ImId));
            }
        }


        private long points;

        public long Points
        {
            get => points;
            set
            {
                if (points == value)
                {
                    return;
                }
                points = value;
                // PointsFormat is computed from Points, so bound views need this event to refresh
                // the formatted text as well.
                OnPropertyChanged(nameof(PointsFormat));
                OnPropertyChanged(nameof(Points));
            }
        }


        private int ranking;

        public int Ranking
        {
            get => ranking;
            set
            {
                if (ranking == value)
                {
                    return;
                }
                ranking = value;
                OnPropertyChanged(nameof(Ranking));
            }
        }

        [JsonIgnore]
        public string PointsFormat
        {
            get
            {

                // With the "###,###" format, zero would produce an empty string, so zero is
                // special-cased. For example, 1234567 becomes "1,234,567" with the current
                // culture's group separator.
                if (Points == 0)
                {
                    return "0";
                }
                return Points.ToString("###,###");
            }
        }


        private int courseId;

        [JsonProperty("course_id")]
        public int CourseId
        {
            get => courseId;
            set
            {
                if (courseId == value)
                {
                    return;
                }
                courseId = value;
                // CurrentBook and CurrentShortName are both looked up by CourseId, so they are
                // announced as changed together with it.
                OnPropertyChanged(nameof(CurrentBook));
                OnPropertyChanged(nameof(CurrentShortName));
                OnPropertyChanged(nameof(CourseId));
            }
        }


        private string position = string.Empty;

        /// <summary>
        /// Position and IsSelected are UI-only state and are never sent or received as JSON.
        /// </summary>
        [JsonIgnore]
        public string Position
        {
            get => position;
            set
            {
                if (string.Equals(position, value))
                {
                    return;
                }
                position = value;
                OnPropertyChanged(nameof(Position));
            }
        }


        private bool isSelected;

        [JsonIgnore]
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value)
                {
                    return;
                }
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        [JsonIgnore]
        public string CurrentBook
        {
            get
            {
                // A CourseId of zero or less skips the lookup. An id missing from CourseList also
                // gives an empty string rather than null.
                HomeworkCourse course = this.CourseId > 0 ? HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == this.CourseId) : null;
                return course != null ? course.CourseName : string.Empty;
            }
        }

        [JsonIgnore]
        public string CurrentShortName
        {
            get
            {
                // This uses the same lookup as CurrentBook. A missing course or a null ShortName
                // falls back to an empty string.
                return this.CourseId > 0 ? HomeworkCourse.CourseList.FirstOrDefault(x => x.Id == this.CourseId)?.ShortName ?? string.Empty : string.Empty;
            }
        }
    }
}
