/*
 * Declares delegate types for media playback events and the SeekPlayData value that seek events
 * carry.
 */
using System;

namespace Wellavio.Shared.Interface
{
    public delegate void PlayFinishedHandler(object sender, EventArgs e);
    public delegate void PlayPauseChangeHandler(object sender, bool isPlay);
    public delegate void PlayPositionHandler(object sender, double ellapsedRate);
    public delegate void SeekPositionHandler(object sender, SeekPlayData data);
    public delegate void PlayStopHandler(object sender, EventArgs e);
    public delegate void PlayFailHandler(object sender, EventArgs e);
    public delegate void DownloadFinishHandler(object sender, string attachId);
    

    public struct SeekPlayData
    {
        public double StartPos { get; set; }
        public double EndPos { get; set; }
        public string AttachId { get; set; }

        /// <summary>
        /// new SeekPlayData(12.5) gives StartPos 12.5, EndPos 0 and AttachId as an empty string,
        /// unlike default(SeekPlayData), whose AttachId is null.
        /// </summary>
        public SeekPlayData(double start, double end = 0, string id = "" ) 
        {
            StartPos = start;
            EndPos = end;
            AttachId = id;
        }
    }
}
