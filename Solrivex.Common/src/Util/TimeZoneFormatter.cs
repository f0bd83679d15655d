/*
 * Formats the local standard UTC offset as a GMT label; daylight saving is ignored because
 * BaseUtcOffset is used.
 */
namespace Solrivex.Common.Util
{
    using System;

    public static class TimeZoneFormatter
    {
        public static string GetFormattedTimeZone()
        {
            string result = string.Empty;

            // Offsets under one minute either way print as plain "GMT".
            if (Math.Abs(TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes) < 1)
            {
                return "GMT";
            }

            // Hours are unpadded and minutes two-digit, both taken as absolute values, so -9:30
            // gives "GMT-9:30" and +5:45 gives "GMT+5:45".
            var time = Math.Abs(TimeZoneInfo.Local.BaseUtcOffset.Hours) + ":" + Math.Abs(TimeZoneInfo.Local.BaseUtcOffset.Minutes).ToString("D2");

            if (TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes > 0)
            {
                result = "GMT+" + time;
            }
            else if (TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes < 0)
            {
                result = "GMT-" + time;
            }

            return result;
        }
    }
}
