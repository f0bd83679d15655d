using System;

namespace Solrivex.Shared
{
    /// <summary>
    /// Timestamps are milliseconds since 1970-01-01 UTC, the form in which dates are stored.
    /// </summary>
    public static class DateTimeEx
    {
        /// <summary>
        /// A Local or Unspecified time is taken as local time and converted to UTC first.
        /// </summary>
        public static long ToTimestamp(this DateTime dateTime)
        {
            return new DateTimeOffset(dateTime.ToUniversalTime()).ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// The stored moment as a local time.
        /// </summary>
        public static DateTime FromTimeStamp(long timestamp)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(timestamp).LocalDateTime;
        }
    }
}
