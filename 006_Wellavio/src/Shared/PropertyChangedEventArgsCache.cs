/*
 * Holds one shared PropertyChangedEventArgs per property name as static readonly fields, so code
 * that raises change notifications can pass a ready instance instead of allocating a new one on
 * each change.
 */
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Change notifications made once and reused, one per property name.
    /// </summary>
    public static class PropertyChangedEventArgsCache
    {
        /// <summary>
        /// Each field takes its property name from nameof on itself, so renaming a field also
        /// renames what bindings are told changed; a field must keep the exact name of the property
        /// it reports.
        /// </summary>
        public static readonly PropertyChangedEventArgs TitleItems = new PropertyChangedEventArgs(nameof(TitleItems));
        public static readonly PropertyChangedEventArgs SelectedItem = new PropertyChangedEventArgs(nameof(SelectedItem));
        public static readonly PropertyChangedEventArgs PreCommand = new PropertyChangedEventArgs(nameof(PreCommand));
        public static readonly PropertyChangedEventArgs NextCommand = new PropertyChangedEventArgs(nameof(NextCommand));
        public static readonly PropertyChangedEventArgs SelectedIndex = new PropertyChangedEventArgs(nameof(SelectedIndex));
        public static readonly PropertyChangedEventArgs IndexList = new PropertyChangedEventArgs(nameof(IndexList));
        /// <summary>
        /// One instance is shared by all senders and threads; PropertyChangedEventArgs exposes only
        /// a read-only PropertyName, so a handler cannot alter what other handlers receive.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsLoading = new PropertyChangedEventArgs(nameof(IsLoading));
        public static readonly PropertyChangedEventArgs IsPlayingAudio = new PropertyChangedEventArgs(nameof(IsPlayingAudio));
        public static readonly PropertyChangedEventArgs ResId = new PropertyChangedEventArgs(nameof(ResId));
        public static readonly PropertyChangedEventArgs RecordUuid = new PropertyChangedEventArgs(nameof(RecordUuid));
        public static readonly PropertyChangedEventArgs Content = new PropertyChangedEventArgs(nameof(Content));
        public static readonly PropertyChangedEventArgs Audio = new PropertyChangedEventArgs(nameof(Audio));
        public static readonly PropertyChangedEventArgs Image = new PropertyChangedEventArgs(nameof(Image));
        public static readonly PropertyChangedEventArgs RecordFile = new PropertyChangedEventArgs(nameof(RecordFile));
        public static readonly PropertyChangedEventArgs IsComplete = new PropertyChangedEventArgs(nameof(IsComplete));
        public static readonly PropertyChangedEventArgs IsOralEvalable = new PropertyChangedEventArgs(nameof(IsOralEvalable));
        public static readonly PropertyChangedEventArgs OralEvalResult = new PropertyChangedEventArgs(nameof(OralEvalResult));
        public static readonly PropertyChangedEventArgs OralEvalScore = new PropertyChangedEventArgs(nameof(OralEvalScore));
        public static readonly PropertyChangedEventArgs Order = new PropertyChangedEventArgs(nameof(Order));
        public static readonly PropertyChangedEventArgs RecordDuration = new PropertyChangedEventArgs(nameof(RecordDuration));
        /// <summary>
        /// A property not listed here needs a field of its own, because passing one of these for
        /// another property would tell bindings that the wrong name changed.
        /// </summary>
        public static readonly PropertyChangedEventArgs OriType = new PropertyChangedEventArgs(nameof(OriType));
    }
}
