/*
 * Adds JSON-bound data text and send state to ClassDetail, plus a derived GetSendState that both
 * setters re-announce along with the property they change.
 */
using System;
using Newtonsoft.Json;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core.Models
{
    public class SuperClassDetail : ClassDetail
    {
        private string _data;
        private int sendState;

        [JsonProperty(PropertyName = "data")]
        public string Data
        {
            get
            {
                // With zero students the getter returns a fixed placeholder instead of the stored
                // text, so GetSendState then falls back to SendState.
                if (StudentCounts == 0)
                {
                    return "班级没有学生";
                }
                else
                    return _data;
            }
            set
            {
                // An ordinal comparison with the stored field skips notifications when nothing
                // changed.
                if (string.Equals(_data, value, StringComparison.Ordinal))
                {
                    return;
                }
                _data = value;
                // GetSendState reads Data, so it is notified as well.
                NotifyOfPropertyChange(() => GetSendState);
                NotifyOfPropertyChange(() => Data);
            }
        }

        [JsonProperty(PropertyName = "state")]
        public int SendState
        {
            get => sendState;
            set
            {
                if (sendState == value) return;
                sendState = value;
                NotifyOfPropertyChange(() => GetSendState);
                NotifyOfPropertyChange(() => SendState);
            }
        }

        public int GetSendState
        {
            get
            {
                // Data containing "100" yields 4 regardless of SendState; for example, stored
                // "100" with SendState 2 gives 4.
                if (Data != null && Data.Contains("100"))
                {
                    return 4;
                }
                else
                {
                    return SendState;
                }
            }
        }

        void NotifyOfPropertyChange<T>(System.Linq.Expressions.Expression<Func<T>> property)
        {
            // Takes the member name from a lambda such as () => Data, giving "Data"; any other
            // body shape fails the cast.
            OnPropertyChanged(((System.Linq.Expressions.MemberExpression)property.Body).Member.Name);
        }
    }
}
