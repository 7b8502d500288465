namespace Wellavio.Teacher.Core
{
    public enum PendingDataState
    {
        /// <summary>
        /// The request did not get an answer.
        /// </summary>
        Failed,
        /// <summary>
        /// The data arrived.
        /// </summary>
        DataOK,
        /// <summary>
        /// The service answered, with an error status and no data.
        /// </summary>
        ServiceOK,
    }
}
