/*
 * Adapts the IM SDK's recorder callback to the app's IAudioMessageRecordCallback. Each event
 * carries the recording id this instance was built with, so one listener can tell several
 * recordings apart.
 */
using Com.Netease.Nimlib.Sdk.Media.Record;
using Wellavio.Shared.Interface;

namespace Wellavio.Shared.Droid
{
    /// <summary>
    /// Reports the recorder's events to Callback with Uuid, the id of the current recording.
    /// </summary>
    class CustomAudioRecordCallback : Java.Lang.Object, IAudioRecordCallback
    {
        public string Uuid { get; set; }
        /// <summary>
        /// Callback can be swapped or cleared at any time. While it is null, every event is
        /// dropped.
        /// </summary>
        public IAudioMessageRecordCallback Callback { get; set; }

        public CustomAudioRecordCallback(string uuid, IAudioMessageRecordCallback callback)
        {
            Uuid = uuid;
            Callback = callback;
        }

        public void OnRecordReady()
        {
            Callback?.OnRecordReady(Uuid);
        }

        public void OnRecordStart(Java.IO.File audioFile)
        {
            Callback?.OnRecordStart(Uuid);
        }

        public void OnRecordSuccess(Java.IO.File audioFile, long audioLength)
        {
            // The recorder's Java file becomes its absolute path string, and the length is passed
            // on unchanged. The start event drops its file argument.
            Callback?.OnRecordSuccess(Uuid, audioFile.AbsolutePath, audioLength);
        }

        public void OnRecordFail()
        {
            Callback?.OnRecordFail(Uuid);
        }
    }
}
