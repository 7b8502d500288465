/*
 * AnswerLabel pairs a HomeworkEntry with a selected flag. Every write to Selected is passed
 * straight to that entry through SetCheck, so the flag and the entry's check state change
 * together.
 */
using Wellavio.Shared.Control;

namespace Wellavio.Shared.Model
{
    public class AnswerLabel
    {
        /// <summary>
        /// 选中
        /// </summary>
        bool _selected;
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected= value;
                // The entry must already be set, because this line dereferences customLabel.
                customLabel.SetCheck(_selected);
            }
        }
        public HomeworkEntry customLabel { get; set; }
         
        public AnswerLabel(HomeworkEntry cl, bool b=false)
        {
            this.customLabel = cl;
            // This has to run after customLabel is assigned. The Selected setter calls
            // customLabel.SetCheck, so reversing the two lines would throw a
            // NullReferenceException.
            this.Selected = b;
        }
    }

}
