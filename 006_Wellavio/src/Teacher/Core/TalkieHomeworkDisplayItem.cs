/*
 * Holds one practice item's display and recording state as bindable properties: resource id,
 * recording id, text, audio and image sources, recording file and duration, completion, evaluation
 * text and score, order and type. Each setter compares the new value with the stored one and only
 * raises PropertyChanged when it differs, passing a cached event-args object for that property.
 * The constructor sets the recording id and order, and the builder fills in the rest; in
 * SuperTalkieViewModel, a negative order marks the empty placeholder item.
 */
using System;

namespace Wellavio.Teacher.Core
{
    using System.ComponentModel;

    using Xamarin.Forms;

    /// <summary>
    /// 对讲机练习标题表示类
    /// </summary>
    public class TalkieHomeworkDisplayItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Resource id, handed to the audio service alongside the audio source when this item
        /// plays.
        /// </summary>
        private string resId;

        /// <summary>
        /// Recording id, set by the constructor; SuperTalkieViewModel passes null for its
        /// placeholder.
        /// </summary>
        private string recordUuid;

        /// <summary>
        /// Question text. Stays null for image-only items that have no merged audio record.
        /// </summary>
        private string content;

        private string audio;

        private string image;

        /// <summary>
        /// Path of the recording file; nothing in this class sets it.
        /// </summary>
        private string recordFile;

        /// <summary>
        /// Complete items are not auto-played when selected in SuperTalkieViewModel.
        /// </summary>
        private bool isComplete;

        /// <summary>
        /// Styled text shown for the item; it is compared with object.Equals in its setter.
        /// </summary>
        private FormattedString oralEvalResult;

        private int oralEvalScore;

        /// <summary>
        /// Position value taken from the loader's running counter. It can have gaps, and negative
        /// means placeholder.
        /// </summary>
        private int order;

        private long recordDuration;

        private string oriType;

        /// <summary>
        /// Assigning through the properties raises change events, but nothing can have subscribed
        /// yet.
        /// </summary>
        public TalkieHomeworkDisplayItem(string uuid, int order)
        {
            this.RecordUuid = uuid;
            this.Order = order;
        }

        /// <summary>
        /// Gets or sets the res id.
        /// </summary>
        public string ResId
        {
            get { return this.resId; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent. Two nulls count as
                // equal, so assigning null over null raises nothing; the other string setters
                // behave the same way.
                if (string.Equals(this.resId, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.resId = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.ResId);
            }
        }

        /// <summary>
        /// Gets or sets the record uuid.
        /// </summary>
        public string RecordUuid
        {
            get { return this.recordUuid; }
            set
            {
                if (string.Equals(this.recordUuid, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.recordUuid = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.RecordUuid);
            }
        }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        public string Content
        {
            get { return this.content; }
            set
            {
                if (string.Equals(this.content, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.content = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Content);
            }
        }

        /// <summary>
        /// Gets or sets the audio.
        /// </summary>
        public string Audio
        {
            get { return this.audio; }
            set
            {
                if (string.Equals(this.audio, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.audio = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Audio);
            }
        }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public string Image
        {
            get { return this.image; }
            set
            {
                if (string.Equals(this.image, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.image = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Image);
            }
        }

        /// <summary>
        /// Gets or sets the record file.
        /// </summary>
        public string RecordFile
        {
            get { return this.recordFile; }
            set
            {
                if (string.Equals(this.recordFile, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.recordFile = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.RecordFile);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is complete.
        /// </summary>
        public bool IsComplete
        {
            get { return this.isComplete; }
            set
            {
                // Value types compare directly, so reassigning the current value raises no event;
                // the other bool and numeric setters work the same way.
                if (this.isComplete == value)
                {
                    return;
                }

                this.isComplete = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.IsComplete);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is oral evalable.
        /// </summary>
        public bool IsOralEvalable
        {
            get { return this.isOralEvalable; }
            set
            {
                if (this.isOralEvalable == value)
                {
                    return;
                }

                this.isOralEvalable = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.IsOralEvalable);
            }
        }

        /// <summary>
        /// Gets or sets the oral eval result.
        /// </summary>
        public FormattedString OralEvalResult
        {
            get { return this.oralEvalResult; }
            set
            {
                // Uses object.Equals, so a different FormattedString instance notifies even if it
                // holds the same text.
                if (object.Equals(this.oralEvalResult, value))
                {
                    return;
                }

                this.oralEvalResult = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OralEvalResult);
            }
        }

        /// <summary>
        /// Gets or sets the oral eval score.
        /// </summary>
        public int OralEvalScore
        {
            get { return this.oralEvalScore; }
            set
            {
                if (this.oralEvalScore == value)
                {
                    return;
                }

                this.oralEvalScore = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OralEvalScore);
            }
        }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        public int Order
        {
            get { return this.order; }
            set
            {
                if (this.order == value)
                {
                    return;
                }

                this.order = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Order);
            }
        }

        /// <summary>
        /// Gets or sets the record duration.
        /// </summary>
        public long RecordDuration
        {
            get { return this.recordDuration; }
            set
            {
                if (this.recordDuration == value)
                {
                    return;
                }

                this.recordDuration = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.RecordDuration);
            }
        }

        /// <summary>
        /// Gets or sets the ori type.
        /// </summary>
        public string OriType
        {
            get { return this.oriType; }
            set
            {
                if (string.Equals(this.oriType, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.oriType = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.OriType);
            }
        }

        /// <summary>
        /// Defaults to true, so every item counts as evaluable unless IsOralEvalable is set false.
        /// Field initializers run before the constructor body, so the placement here has no effect
        /// on ordering.
        /// </summary>
        private bool isOralEvalable = true;

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of the object's binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [global::System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "3.3.3.0")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local first means that a handler removed between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
