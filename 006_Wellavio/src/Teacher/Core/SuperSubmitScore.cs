/*
 * Holds a score increment and a hint count that serialize to JSON as "add_score" and "hint_num".
 * Each setter stores the value and raises PropertyChanged only when it differs, so bound listeners
 * refresh without redundant events.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class SuperSubmitScore : INotifyPropertyChanged
    {
        private int scores;
        private int hintNums;

        [JsonProperty(PropertyName = "add_score")]
        public int Scores
        {
            get { return scores; }
            set
            {
                if (scores == value)
                {
                    return;
                }
                scores = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Scores)));
            }
        }

        [JsonProperty(PropertyName = "hint_num")]
        public int HintNums
        {
            get { return hintNums; }
            set
            {
                if (hintNums == value)
                {
                    return;
                }
                hintNums = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HintNums)));
            }
        }

        /// <summary>
        /// Targets the event's delegate field, so subscribers are excluded from binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
