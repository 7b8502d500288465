namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Status keys a service answer carries in PendingData.ExtraKeyValue.
    /// </summary>
    public static class ServiceStatusCode
    {
        public const string OK = "OK";
        public const string NO_PERMISSION = "NO_PERMISSION";
    }
}
