/*
 * Recording callbacks keyed by the uuid that IMessagingManager.StartRecording takes along with
 * this callback, covering ready, start, success with file and duration, and failure.
 */
using System;

namespace Wellavio.Shared.Interface
{
    public interface IAudioMessageRecordCallback
    {
        void OnRecordReady(String uuid);

        void OnRecordStart(String uuid);

        void OnRecordSuccess(String uuid, String file, long duration);

        void OnRecordFail(String uuid);
    }
}
