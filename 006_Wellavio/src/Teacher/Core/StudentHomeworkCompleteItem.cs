/*
 * One student's homework record, extending HomeworkInfo with completion time, correct count,
 * question count and time used, all read from JSON. Display strings for binding are derived from
 * these fields and from the base record's IsComplete, Type and SendDate. Hintable is not a JSON
 * field; the list view model sets it and clears it so a reminder is offered only while it is
 * allowed.
 */
using Newtonsoft.Json;
using PropertyChanged;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using System;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Change notification is woven into every property (the class implements
    /// INotifyPropertyChanged). The setters below also raise the display properties that are
    /// derived from each field.
    /// </summary>
    public class StudentHomeworkCompleteItem : HomeworkInfo, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region 返回字段
        /// <summary>
        /// With NullValueHandling.Ignore a JSON null is skipped, so the field keeps its default of
        /// 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "complete_time")]
        public long CompleteTime 
        { 
            get => _completeTime; 
            set 
            {
                if (_completeTime == value) return;
                _completeTime = value;
                this.RaisePropertyChanged(nameof(CompleteDateDisplay));
                this.RaisePropertyChanged(nameof(CompleteTime));
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "correct_num")]
        public int CorrectNum
        { 
            get => _correctNum;
            set 
            {
                if (_correctNum == value) return;
                _correctNum = value;
                // CorrectNum feeds both count strings, so both are refreshed.
                this.RaisePropertyChanged(nameof(MistakeNumDisplay));
                this.RaisePropertyChanged(nameof(CorrectNumDisplay));
                this.RaisePropertyChanged(nameof(CorrectNum));
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "title_num")]
        public int TitleNum
        {
            get => _titleNum;
            set 
            {
                if (_titleNum == value) return;
                _titleNum = value;
                // TitleNum affects only the mistake count.
                this.RaisePropertyChanged(nameof(MistakeNumDisplay));
                this.RaisePropertyChanged(nameof(TitleNum));
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "used_time")]
        public int UsedTime 
        { 
            get => _usedTime; 
            set 
            {
                if (_usedTime == value) return;
                _usedTime = value; 
                this.RaisePropertyChanged(nameof(UsedTimeDisplay));
                this.RaisePropertyChanged(nameof(UsedTime));
            }
        }
        #endregion

        #region 属性
        private long _completeTime;
        private int _correctNum;
        private int _titleNum;
        private int _usedTime;
        private bool _hintable;
        #endregion

        #region 非数据库字段

        public string UsedTimeDisplay 
        { 
            get 
            {
                if (IsComplete)
                {
                    // UsedTime is in seconds and the minutes are rounded up: 61 seconds is about
                    // 1.02 minutes and shows as 2 minutes, while 0 shows as 0.
                    var span = TimeSpan.FromSeconds(UsedTime);
                    return $"用时:{Math.Ceiling(span.TotalMinutes)}分钟";
                }
                return string.Empty;
            }
        }
        public string CompleteDateDisplay
        {
            get
            {
                if (IsComplete)
                {
                    // CompleteTime is converted from server time to local time and shown as
                    // month-day.
                    var dt = CompleteTime.ServerTimeToLocal();
                    return $"{dt:MM-dd}完成";
                }
                return "未完成";
            }
        }
        public string SendDateDisplay
        {
            get
            {
                var dt = SendDate.ToString();
                // Takes characters 2–3, 4–5 and the rest of SendDate's decimal text, so 12345678
                // becomes "34/56/78"; the value needs at least seven digits.
                return $"{ dt.Substring(2, 2) }/{ dt.Substring(4, 2) }/{ dt.Substring(6) }";
            }
        }
        /// <summary>
        /// Set after loading to allow a reminder only for incomplete work; a successful reminder
        /// clears it on every item.
        /// </summary>
        public bool Hintable
        {
            get => _hintable;
            set
            {
                if (_hintable == value) return;
                _hintable = value;
                this.RaisePropertyChanged(nameof(Hintable));
            }
        }
        public string MistakeNumDisplay 
        {
            get 
            {
                // Type 7 records and incomplete ones show no count.
                if (Type == 7 || !IsComplete)
                {
                    return string.Empty;
                }
                // The mistake count is questions minus correct answers: TitleNum 10 and CorrectNum
                // 7 show 3 wrong.
                return $"错{TitleNum - CorrectNum}题";
            }
        }
        public string CorrectNumDisplay
        {
            get
            {
                if (Type == 7 || !IsComplete)
                {
                    return string.Empty;
                }
                return $"对{CorrectNum}题";
            }
        }
        #endregion
    }
}
