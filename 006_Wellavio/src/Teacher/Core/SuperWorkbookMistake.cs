/*
 * Extends a workbook mistake with the error count, total count and student list that a reply
 * carries under cnum, tnum and data. Each of these raises a change notification only when its
 * value actually changes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core {
    public class SuperWorkbookMistake : WorkbookMistake {

        private int _errorCount;

        [JsonProperty(PropertyName = "cnum")]
        public int ErrorCount { 
               get => _errorCount;
            set
            {
                if (_errorCount == value)
                    return;
                    
                _errorCount = value;
                RaisePropertyChanged(()=> ErrorCount);
            }
        }

        private int _totalCount;

        [JsonProperty(PropertyName = "tnum")]
        public int TotalCount { 
               get => _totalCount;
            set
            {
                if (_totalCount == value)
                    return;
                    
                _totalCount = value;
                RaisePropertyChanged(()=> TotalCount);
            }
        }


        List<StudentInfo> _studentInfo;
        [JsonProperty(PropertyName = "data")]
        public List<StudentInfo> StudentInfo {
         get => _studentInfo;
            set
            {
                if (Equals(StudentInfo, value))
                    return;
                    
                _studentInfo = value;
                RaisePropertyChanged(()=> StudentInfo);
            }
         }

        /// <summary>
        /// Turns a property lambda such as () =&gt; ErrorCount into the name "ErrorCount" and
        /// passes it to the base NotifyPropertyChanged. The lambda body must be a member access, or
        /// the cast throws.
        /// </summary>
        void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<System.Func<T>> property)
        {
            NotifyPropertyChanged(((System.Linq.Expressions.MemberExpression)property.Body).Member.Name);
        }
    }
}
