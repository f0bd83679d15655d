/*
 * Turns time values into display text and converts between DateTime and millisecond Unix epoch
 * values. Every member is static and no mutable state is shared; the only shared data are four
 * feature-name constants that FormatFeatureTimer compares against to choose between its own format
 * and FormatTimerForNewFeatures. Each FormatTimerText variant splits a TimeSpan by comparing its
 * total size against thresholds, then prints one or two units from weeks down to seconds.
 * ToEpochTime and FromEpochTime are inverse extension methods sharing the 1970-01-01 origin, and
 * UtcEpoch applies the first to the current UTC clock.
 */
using System;
using System.Collections.Concurrent;
using MetroLog;

namespace Solrivex.Common.Util
{
    public static class TimeUtils
    {
        /// <summary>
        /// Compared case-sensitively with == in FormatFeatureTimer, so a caller must pass one of
        /// these exact strings to get the FormatTimerForNewFeatures output.
        /// </summary>
        private const string FeatureNameXmasMagic = "XmasMagic";
        private const string FeatureNameSnakesAndLadders = "SnakesAndLadders";
        private const string FeatureNameValdaria = "Valdaria";
        private const string FeatureNameCandyland = "CandylandMagic";

        /// <summary>
        /// Builds a label from the local zone with unpadded hours and two-digit minutes, e.g. a +9
        /// hour zone gives "GMT+9:00".
        /// </summary>
        public static string GetFormattedTimeZone()
        {
            string result = string.Empty;
            string offsetTime;

            // BaseUtcOffset ignores daylight saving, so the text shows the standard offset all
            // year.
            if(Math.Abs(TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes) < 1)
            {
                return "GMT";
            }
            else
            {
                // Hours and minutes are taken as absolute values so the sign comes only from the
                // prefix, e.g. -3:30 gives "GMT-3:30".
                offsetTime = Math.Abs(TimeZoneInfo.Local.BaseUtcOffset.Hours).ToString() + ":" + Math.Abs(TimeZoneInfo.Local.BaseUtcOffset.Minutes).ToString("D2");

                // An offset of at least one minute is never zero, so one of these two branches
                // always sets result.
                if (TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes > 0)
                    result = "GMT+" + offsetTime;
                else if (TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes < 0)
                    result = "GMT-" + offsetTime;

                return result;
                
		    }
        }

        /// <summary>
        /// Read fresh on each access, so two reads can differ.
        /// </summary>
        public static long UtcEpoch
        {
            get { return ToEpochTime(DateTime.UtcNow); }
        }

        /// <summary>
        /// The cast truncates any fractional millisecond toward zero, and times before 1970 give
        /// negative values.
        /// </summary>
        public static long ToEpochTime(this DateTime utcTime)
        {
            // Milliseconds since 1970-01-01; the input is assumed to be UTC since its Kind is not
            // checked.
            return (long)(utcTime - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        /// <summary>
        /// Maps a value from ToEpochTime back to the same instant to the millisecond, e.g. 0 gives
        /// midnight on 1970-01-01; values beyond DateTime's range make AddMilliseconds throw.
        /// </summary>
        public static DateTime FromEpochTime(this long utcEpoch)
        {
            // The result has Kind Unspecified even though it represents UTC.
            var offsetTime = new DateTime(1970, 1, 1).AddMilliseconds(utcEpoch);
	        return offsetTime;
        }

        /// <summary>
        /// The day count is unpadded, and because the test is TotalDays &gt; 1, anything up to
        /// exactly one day uses only the hours pattern.
        /// </summary>
        public static string FormatWithDays(TimeSpan timeToEnd)
        {
            // The day part appears only above one full day, e.g. 1 day 2 hours gives "1:02:00:00"
            // while exactly 24 hours gives "1.00:00:00" being cut to "00:00:00" by the hh pattern.
            return timeToEnd.TotalDays > 1 ? timeToEnd.ToString(@"d\:hh\:mm\:ss") : timeToEnd.ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// days is truncated TotalDays and hours is the leftover hour count, 0 to 23 for
        /// non-negative spans; the span's size picks which two units are printed.
        /// </summary>
        public static string FormatTimerTextAdvanced(TimeSpan timeToEnd)
        {
            int days = (int)timeToEnd.TotalDays;
            int hours = (int)timeToEnd.TotalHours - (days * 24);
            string timeText = "";
            if (days > 7)
            {
                // Above seven days the text switches to weeks and leftover days, e.g. 10 days
                // gives "1W:03D"; exactly 7 days still shows "07D:..".
                int weeks = (int)timeToEnd.TotalDays / 7;
                days = (int)timeToEnd.TotalDays % 7;
                timeText = string.Format("{0}W:{1:D2}D", weeks, days);
            }
            else if (days >= 1)
            {
                // The Hours component equals the leftover hours, e.g. 2 days 5 hours gives
                // "02D:05H".
                timeText = string.Format("{0:D2}D:{1:D2}H", days, timeToEnd.Hours);
            }
            else if (days == 0 && hours < 24 && hours >= 1)
            {
                // With days at 0, hours is always below 24, so only the hours >= 1 test matters;
                // e.g. 3 h 15 m gives "03H:15M".
                timeText = string.Format("{0:D2}H:{1:D2}M", timeToEnd.Hours, timeToEnd.Minutes);
            }
            else
            {
                // Under one hour, e.g. 45 min 7 s gives "45M:07S"; fractions of a second are
                // dropped.
                timeText = string.Format("{0:D2}M:{1:D2}S", timeToEnd.Minutes, timeToEnd.Seconds);
            }
            return timeText;
        }

        /// <summary>
        /// Same thresholds as FormatTimerTextAdvanced, but one to seven days print a single whole
        /// unit with hours dropped, e.g. 3 days 20 hours gives "3 Days".
        /// </summary>
        public static string FormatTimerTextAdvanced2(TimeSpan timeToEnd)
        {
            int days = (int)timeToEnd.TotalDays;
            int hours = (int)timeToEnd.TotalHours - (days * 24);
            string timeText = "";
            if (days > 7)
            {
                int weeks = (int)timeToEnd.TotalDays / 7;
                // Weeks are shown without leftover days, so 13 days reads "1 Weeks".
                timeText = string.Format("{0} Weeks", weeks);
            }
            else if (days >= 1)
            {
                timeText = days == 1 ? string.Format("{0} Day", days)
                    : string.Format("{0} Days", days);
            }
            else if (days == 0 && hours < 24 && hours >= 1)
            {
                timeText = string.Format("{0:D2}H:{1:D2}M", timeToEnd.Hours, timeToEnd.Minutes);
            }
            else
            {
                timeText = string.Format("{0:D2}M:{1:D2}S", timeToEnd.Minutes, timeToEnd.Seconds);
            }
            return timeText;
        }
        public static string FormatTimerTextAdvanced3(TimeSpan timeToEnd)
        {
            int days = (int)timeToEnd.TotalDays;
            int hours = (int)timeToEnd.TotalHours - (days * 24);
            string timeText = "";
            // Unlike the other variants, exactly 7 days already counts as a week here.
            if (days >= 7)
            {
                int weeks = (int)timeToEnd.TotalDays / 7;
                // Weeks are zero-padded here as well, so 9 days gives "01W:02D".
                timeText = string.Format("{0:D2}W:{1:D2}D", weeks, (days % 7));
            }
            else if (days >= 1)
            {
                // Uses the leftover hours variable, e.g. 3 days 5 hours gives "03D:05H".
                timeText = string.Format("{0:D2}D:{1:D2}H", days, hours);
            }
            else if (days == 0 && hours < 24 && hours >= 1)
            {
                timeText = string.Format("{0:D2}H:{1:D2}M", timeToEnd.Hours, timeToEnd.Minutes);
            }
            else
            {
                timeText = string.Format("{0:D2}M:{1:D2}S", timeToEnd.Minutes, timeToEnd.Seconds);
            }
            return timeText;
        }

        public static string FormatTimerTextAdvanced4(TimeSpan timeToEnd)
        {
            string timeText = "";
            // Checks total hours, so spans above a day still show all hours and minutes.
            if (timeToEnd.TotalHours >= 1)
            {
                // D2 pads only up to two digits, so 100 hours gives "100H:00M".
                timeText = string.Format("{0:D2}H:{1:D2}M", (int)timeToEnd.TotalHours, timeToEnd.Minutes);
            }
            else
            {
                // e.g. 9 min 4 s gives "09M:04S".
                timeText = string.Format("{0:D2}M:{1:D2}S", timeToEnd.Minutes, timeToEnd.Seconds);
            }
            return timeText;
        }

        public static string FormatTimerTextAdvanced5(TimeSpan timeToEnd)
        {
            int days = (int)timeToEnd.TotalDays;
            int hours = (int)timeToEnd.TotalHours - (days * 24);
            // Only consulted when days and hours are both 0, where it equals the whole-minute
            // count.
            int minutes = (int)timeToEnd.TotalMinutes - (hours * 60);
            string timeText = "";

            if (days >= 1)
            {
                // Partial days round up, e.g. 1 day 3 hours gives "2 Days"; exactly 24 hours gives
                // "1 Day".
                timeText = (int)timeToEnd.TotalHours == 24 && timeToEnd.Minutes == 0 ? "1 Day" : string.Format("{0} Days", days + 1);
            }
            else if (days == 0 && hours < 24 && hours >= 1)
            {
                timeText = string.Format("{0:D2}H:{1:D2}M", timeToEnd.Hours, timeToEnd.Minutes);
            }
            else if (minutes >= 1)
            {
                // D2 pads the minutes, so 5 min 20 s gives "05 Min".
                timeText = string.Format("{0:D2} Min", timeToEnd.Minutes);
            }
            else
            {
                // Under one minute, e.g. 7 s gives "07 Sec".
                timeText = string.Format("{0:D2} Sec", timeToEnd.Seconds);
            }
            return timeText;
        }

        /// <summary>
        /// Picks a single unit, or hours with minutes, by total size, and returns "0 Sec" for zero
        /// or negative spans.
        /// </summary>
        public static string FormatTimerTextAdvanced6(TimeSpan timeSpan)
        {
            if (timeSpan.TotalHours >= 24)
            {
                // Ceiling rounds partial days up, e.g. 30 hours gives "2 Days".
                return (int)timeSpan.TotalHours == 24 && timeSpan.Minutes == 0 ? "1 Day" : string.Format("{0} Days", Math.Ceiling(timeSpan.TotalDays));
            }
            else if (timeSpan.TotalHours <= 24 && timeSpan.TotalHours > 1)
            {
                // Spans over 1 and under 24 hours use the hour and minute components, e.g. 5 h 7 m
                // gives "05H:07M".
                return string.Format("{0:D2}H:{1:D2}M", timeSpan.Hours, timeSpan.Minutes);
            }
            else if (timeSpan.TotalMinutes > 1 && timeSpan.TotalHours <= 1)
            {
                // e.g. 42 min 10 s gives "42 Min", seconds dropped.
                return string.Format("{0:D2} Min", timeSpan.Minutes);
            }
            else if (timeSpan.TotalSeconds > 0)
            {
                return string.Format("{0:D2} Sec", timeSpan.Seconds);
            }
            else
                return "0 Sec";
        }

        public static string FormatTimerHHmm(TimeSpan timeToEnd)
        {
            // Uses total hours rather than the day-wrapped component, e.g. 26 h 5 m gives "26:05".
            return string.Format("{0:D2}:{1:D2}", (int)timeToEnd.TotalHours, timeToEnd.Minutes);
        }

        public static string FormatTimerTextOneType(TimeSpan timeToEnd)
        {
			// Prints one rounded unit in capitals; days and hours are truncated as in
			// FormatTimerTextAdvanced.
			int days = (int)timeToEnd.TotalDays;
			int hours = (int)timeToEnd.TotalHours - (days * 24);
			string timeText = "";
			if (days > 7)
			{
				int weeks = (int)timeToEnd.TotalDays / 7;
				// Both branches print the same text, so 8 days gives "01 WEEKS".
				if (weeks > 1)
				{
					timeText = string.Format("{0:D2} WEEKS", weeks);
				}
				else
				{
					timeText = string.Format("{0:D2} WEEKS", weeks);
				}
			}
			else if (days >= 1)
			{
				timeText = days == 1 ? string.Format("{0} DAY", days)
					: string.Format("{0} DAYS", days);
			}
			else if (days == 0 && hours < 24 && hours >= 1)
			{
                // Anything past 15 minutes shows as a half hour, e.g. 2 hours 20 minutes gives
                // "2.5 HOURS".
                if (timeToEnd.Minutes > 15)
                {
                    timeText = string.Format("{0}.5 HOURS", timeToEnd.Hours);
                }
                else
                {
                    // Up to 15 minutes the minutes are dropped, e.g. 1 h 10 m gives "1 HOUR".
                    if (timeToEnd.Hours == 1)
                    {
                        timeText = string.Format("{0} HOUR", timeToEnd.Hours);
                    }
                    else
                    {
                        timeText = string.Format("{0} HOURS", timeToEnd.Hours);
                    }
                }
			}
			else
			{
				// Under one hour only minutes are shown, so 40 seconds reads "00 MIN".
				timeText = string.Format("{0:D2} MIN", timeToEnd.Minutes);
			}
			return timeText;
		}

        /// <summary>
        /// Extension on TimeSpan; with the default empty name it uses the two-unit "d h", "h m" or
        /// "m s" format.
        /// </summary>
        public static string FormatFeatureTimer(this TimeSpan time, string featureName = "")
        {
            // These feature names use the coarser whole-unit format instead.
            if ((featureName == FeatureNameXmasMagic || featureName == FeatureNameSnakesAndLadders || featureName == FeatureNameValdaria || featureName == FeatureNameCandyland))
            {
                return FormatTimerForNewFeatures(time);
            }
            // Negative spans clamp to a zero reading instead of printing negative components.
            if (time.TotalMilliseconds < 0)
                return "00m 00s";

            // Days appear only from 48 hours on; 30 hours reads "30h 00m".
            if (time.TotalHours >= 48)
            {
                // Floor of TotalDays plus the hour component, e.g. 50 h 30 m gives "2d 02h".
                var days = (int)Math.Floor(time.TotalDays);
                var hours = time.Hours;
                return string.Format("{0}d {1:D2}h", days, hours);
            }

            if (time.TotalHours < 48 && time.TotalHours >= 1)
            {
                // The floored total hours include whole days, so 30 h 5 m gives "30h 05m".
                var horus = (int)Math.Floor(time.TotalHours);
                return string.Format("{0:D2}h {1:D2}m", horus, time.Minutes);
            }

            if (time.TotalHours < 1)
            {
                // e.g. 5 min 9 s gives "05m 09s".
                return string.Format("{0:D2}m {1:D2}s", time.Minutes, time.Seconds);
            }
            // Reached only for NaN-like spans; every real value is handled above.
            return string.Empty;
        }

        /// <summary>
        /// Prints one floored unit with singular labels for one day or one hour; only the sub-hour
        /// case keeps two units. Negative spans give "00m:00s", with a colon unlike
        /// FormatFeatureTimer.
        /// </summary>
        public static string FormatTimerForNewFeatures(TimeSpan time)
        {
            if (time.TotalMilliseconds < 0)
                return "00m:00s";

            if (time.TotalHours >= 48)
            {
                // Floors rather than rounds, so 71 hours gives "2 Days".
                var days = (int)Math.Floor(time.TotalDays);
                return string.Format("{0} Days", days);
            }

            if (time.TotalHours < 48 && time.TotalHours >= 24)
            {
                // Only one whole day fits this range, e.g. 30 hours gives "1 Day".
                var days = (int)Math.Floor(time.TotalDays);
                return string.Format("{0} Day", days);
            }

            if (time.TotalHours < 24 && time.TotalHours >= 2)
            {
                var horus = (int)Math.Floor(time.TotalHours);
                // e.g. 5 h 50 m floors to "5 Hours".
                return string.Format("{0} Hours", horus);
            }

            if (time.TotalHours < 2 && time.TotalHours >= 1)
            {
                var horus = (int)Math.Floor(time.TotalHours);
                return string.Format("{0} Hour", horus);
            }

            if (time.TotalHours < 1)
            {
                // e.g. 12 min 3 s gives "12m:03s".
                return string.Format("{0:D2}m:{1:D2}s", time.Minutes, time.Seconds);
            }
            return string.Empty;
        }

        /// <summary>
        /// The hours part is omitted under one hour, e.g. 5 min 3 s gives "05:03"; the escaped
        /// colons are literal separators in the TimeSpan custom format.
        /// </summary>
        public static string FormatSeparateByColon(TimeSpan time)
        {
            // Hours are taken from TotalHours so spans above a day still show all hours, e.g. 26
            // hours gives "26:00:00".
            return time.TotalHours >= 1 ?
                $"{(int)time.TotalHours:00}{time:\\:mm\\:ss}" :
                $"{time:mm\\:ss}";
        }

    }
}
