/*
 * Download states numbered 0 to 7; Pending, Running and InProgress are aliases, so Pending ==
 * NotStarted and Running == InProgress == Started compare true.
 */
namespace Wellavio.Shared.Interface
{
    public enum DownloadStatus
    {
        NotStarted = 0,
        Started = 1,
        Completed = 2,
        Paused = 3,
        Cancelled = 4,
        Interrupted = 5,
        Processing = 6,
        Error = 7,
        // Other names of the same states.
        Pending = NotStarted,
        Running = Started,
        InProgress = Started,
    }
}
