/*
 * Text formatting helpers for puzzle panels: chip counts use the short two-digit coin format, and
 * timers pick a format by remaining time.
 */
using System;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    public static class PuzzleHlViewExtensions
    {
        public static void SetChipsCount(this IPuzzleHlPanel panel, int count)
        {
            panel.CurrencyAmount.Text = NumberFormatter.FormatCoinsShortTwoDigits(count);
        }

        public static void SetupTimer(this IPuzzleHlTimerView view, TimeSpan timeToEnd, bool useLetters)
        {
            // More than 48 hours shows days and hours: 50.5 hours gives d = 2, h = 2, so "02d
            // 02h"; exactly 48 hours falls through to "48h 00m".
            if (timeToEnd.TotalHours > 48)
            {
                var d = (int) timeToEnd.TotalDays;
                var h = (int) (timeToEnd.TotalHours - d * 24);

                view.TimerTxt.Text = $@"{d:D2}d {h:D2}h";
            }
            else if (timeToEnd.TotalHours > 1)
            {
                // Exactly one hour is not above 1, so it reaches the last branch as "60:00" or
                // "60m 00s".
                var h = (int) timeToEnd.TotalHours;
                var m = (int) (timeToEnd.TotalMinutes - h * 60);

                view.TimerTxt.Text = $@"{h:D2}h {m:D2}m";
            }
            else
            {
                var m = (int) timeToEnd.TotalMinutes;
                var s = (int) (timeToEnd.TotalSeconds - m * 60);
                view.TimerTxt.Text = useLetters
                    ? $@"{m:D2}m {s:D2}s"
                    : $@"{m:D2}:{s:D2}";
            }
        }
    }
}
