using System;

namespace Wellavio.Shared.Service
{
    public static class Extensions
    {
        /// <summary>
        /// A server time (unix seconds) as local time. A value in milliseconds is out of range and
        /// throws ArgumentOutOfRangeException, which callers use to retry with seconds.
        /// </summary>
        public static DateTime ServerTimeToLocal(this long serverTime)
        {
            return DateTimeOffset.FromUnixTimeSeconds(serverTime).LocalDateTime;
        }
    }
}
