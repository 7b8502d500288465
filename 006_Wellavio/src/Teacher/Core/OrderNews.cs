/*
 * Holds one order notification read from JSON, mapping snake_case keys onto properties, and raises
 * property-change events so bound views refresh. Each setter ignores a value that is ordinally
 * equal to the current one, stores the new value, and then raises change events for any computed
 * property that reads it before raising its own. The computed overrides build display values from
 * the stored fields. PageSatuts also reads the signed-in user's phone from GlobalData.Current, so
 * it can change without any setter here being called.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// OptOut includes every public property unless it is excluded, so the read-only display
    /// properties below are also written out when this object is serialized, though nothing reads
    /// them back in.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class OrderNews : NewsItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are changed only through the property setters, which keep the change
        /// events in step with the stored values.
        /// </summary>
        private string _ClassName;
        private string _OrderState;
        private string _StudentNumApplided;
        /// <summary>
        /// Counts arrive as strings and are stored as given, with no numeric parsing or validation.
        /// </summary>
        private string _StudentNumOpened;
        private string _GoodName;
        private string _GoodId;
        private string _TeacherPhone;
        private string _TeacherName;
        private string _DeanPhone;
        private string _DeanName;
        private string _CourseName;
        private string _CreateTime;
        /// <summary>
        /// Starting with the placeholder text lets OPTimeValue return it when the JSON has no
        /// op_time_string key, because the setter is then never called.
        /// </summary>
        private string _OPTime = "未处理";
        private List<SimpleStudentInfo> _Studentlist;

        /// <summary>
        /// Events are never written as JSON properties anyway; this attribute keeps the handler's
        /// backing field out of field-based serializers, so subscribers are not carried along with
        /// the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty(PropertyName = "class_name")]
        public string ClassName
        {
            get => this._ClassName;
            set
            {
                // Ordinal comparison means a change that differs only by case still counts, and
                // null compared with null counts as no change, so no event is raised.
                if (string.Equals(this._ClassName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._ClassName = value;
                // InfoValue is built from ClassName, so bindings to it must be told to refresh as
                // well.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoValue)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ClassName)));
            }
        }

        [JsonProperty(PropertyName = "order_state")]
        public string OrderState
        {
            get => this._OrderState;
            set
            {
                if (string.Equals(this._OrderState, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._OrderState = value;
                // ProcessFlagValue simply returns OrderState, so it changes whenever OrderState
                // does.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProcessFlagValue)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OrderState)));
            }
        }

        [JsonProperty(PropertyName = "student_num_applided")]
        public string StudentNumApplided
        {
            get => this._StudentNumApplided;
            set
            {
                if (string.Equals(this._StudentNumApplided, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._StudentNumApplided = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StudentNumApplided)));
            }
        }

        [JsonProperty(PropertyName = "student_num_opened")]
        public string StudentNumOpened
        {
            get => this._StudentNumOpened;
            set
            {
                if (string.Equals(this._StudentNumOpened, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._StudentNumOpened = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StudentNumOpened)));
            }
        }

        [JsonProperty(PropertyName = "goods_item_name")]
        public string GoodName
        {
            get => this._GoodName;
            set
            {
                if (string.Equals(this._GoodName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._GoodName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(GoodName)));
            }
        }

        [JsonProperty(PropertyName = "goods_item_code")]
        public string GoodId
        {
            get => this._GoodId;
            set
            {
                if (string.Equals(this._GoodId, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._GoodId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(GoodId)));
            }
        }

        [JsonProperty(PropertyName = "teacher_phone")]
        public string TeacherPhone
        {
            get => this._TeacherPhone;
            set
            {
                if (string.Equals(this._TeacherPhone, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._TeacherPhone = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TeacherPhone)));
            }
        }

        [JsonProperty(PropertyName = "teacher_name")]
        public string TeacherName
        {
            get => this._TeacherName;
            set
            {
                if (string.Equals(this._TeacherName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._TeacherName = value;
                // TeacherName is the other input to InfoValue, so that event is raised here too.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoValue)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TeacherName)));
            }
        }

        [JsonProperty(PropertyName = "dean_phone")]
        public string DeanPhone
        {
            get => this._DeanPhone;
            set
            {
                if (string.Equals(this._DeanPhone, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._DeanPhone = value;
                // PageSatuts compares DeanPhone with the current user's phone, so a new DeanPhone
                // can switch which page is shown.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PageSatuts)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DeanPhone)));
            }
        }

        [JsonProperty(PropertyName = "dean_name")]
        public string DeanName
        {
            get => this._DeanName; 
            set 
            {
                if (string.Equals(this._DeanName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._DeanName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DeanName)));
            }
        }

        [JsonProperty(PropertyName = "course_name")]
        public string CourseName
        {
            get => this._CourseName;
            set
            {
                if (string.Equals(this._CourseName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._CourseName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CourseName)));
            }
        }

        [JsonProperty(PropertyName = "create_time_string")]
        public string CreateTime
        {
            get => this._CreateTime;
            set
            {
                if (string.Equals(this._CreateTime, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._CreateTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CreateTime)));
            }
        }

        /// <summary>
        /// With NullValueHandling.Ignore, an explicit null in the JSON is skipped during
        /// deserialization, so the placeholder default is kept rather than replaced by null.
        /// </summary>
        [JsonProperty(PropertyName = "op_time_string", NullValueHandling = NullValueHandling.Ignore)]
        public string OPTime
        {
            get => this._OPTime;
            set
            {
                if (string.Equals(this._OPTime, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._OPTime = value;
                // OPTimeValue is derived from OPTime, so its binding is refreshed first.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OPTimeValue)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OPTime)));
            }
        }

        public string OPTimeValue
        {
            get
            {
                // An exact ordinal match on this sentinel timestamp shows the placeholder instead.
                // A string with any extra characters, such as trailing seconds, does not match and
                // is returned unchanged.
                if (OPTime.Equals("1970-01-01 08:00"))
                {
                    return "未处理";
                }
                return OPTime;
            }
        }
        [JsonProperty(PropertyName = "studentlist")]
        public List<SimpleStudentInfo> Studentlist { 
            get => this._Studentlist; 
            set 
            {
                // List does not override Equals, so this compares references. Assigning a
                // different list with the same items still raises the event, while adding to or
                // removing from the current list raises none.
                if (object.Equals(this.Studentlist, value))
                {
                    return;
                }
                this._Studentlist = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Studentlist)));
            }
        }
        public override ShowSatuts PageSatuts
        {
            get
            {
                // Both sides are trimmed, so " 138 " matches "138". A null DeanPhone gives null,
                // which never equals the trimmed user phone, so that case falls through to
                // SchoolInfo.
                if (DeanPhone?.Trim() == GlobalData.Current.CurrentUserPhone.Trim())
                {
                    return ShowSatuts.PersonInfo;
                }
                return ShowSatuts.SchoolInfo;
            }
        }
        /// <summary>
        /// Returns OrderState unchanged, which is why OrderState's setter also notifies this
        /// property.
        /// </summary>
        public override string ProcessFlagValue => OrderState;
        /// <summary>
        /// Null parts interpolate as empty strings. For example, TeacherName "Chen" with a null
        /// ClassName still produces text, with the class part left blank.
        /// </summary>
        public override string InfoValue => $"{TeacherName}老师的{ClassName}班级订阅";

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional call does nothing. Handlers run
            // synchronously on the thread that calls the setter.
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
