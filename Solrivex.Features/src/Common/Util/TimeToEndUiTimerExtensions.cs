using System;
using Pulse.Scene;
using Solrivex.Common.Util;
using Node = Pulse.Scene.Node;

namespace Solrivex.Features.Common.Util
{
    /// <summary>
    /// Writes a remaining time into a bitmap text node and sends the controller an event naming the
    /// unit shown. Only LongTimeEventFormat is handled, and a missing text node leaves everything
    /// unchanged.
    /// </summary>
    public static class TimeToEndUiTimerExtensions
    {
        public static void SetupTimer(
            this Node timerController,
            TimeSpan timeToEnd,
            UiTimerFormat format,
            string timerTextId = "timer")
        {
            BitmapTextNode timerText = timerController.FindById<BitmapTextNode>(timerTextId);
            if (timerText == null) return;
            
            // Long time timer
            if (format == UiTimerFormat.LongTimeEventFormat)
            {
                // Each unit is the truncated total minus the larger units already taken. Example:
                // 9 days 5 h gives weeks 1 and days 2, shown as "1" with event "week".
                int weeks = (int)timeToEnd.TotalDays / 7;
                int days = (int)timeToEnd.TotalDays - (weeks * 7);
                int hours = (int)timeToEnd.TotalHours - (weeks * 7 * 24) - (days * 24);
                int minutes = (int)timeToEnd.TotalMinutes - (weeks * 7 * 24 * 60) - (days * 24 * 60) - (hours * 60);
                int seconds = (int)timeToEnd.TotalSeconds - (weeks * 7 * 24 * 60 * 60) - (days * 24 * 60 * 60) - (hours * 60 * 60) - (minutes * 60);

                if (weeks > 0)
                {
                    timerText.Text = weeks.ToString();
                    timerController.SendEvent(weeks > 1 ? "weeks" : "week");
                }
                else if (days > 0)
                {
                    timerText.Text = days.ToString();
                    timerController.SendEvent(days > 1 ? "days" : "day");
                }
                else if (hours > 0)
                {
                    // Example: 3 h 7 min shows "03H:07M", and 45 min 9 s falls through to
                    // "45M:09S".
                    timerText.Text = $"{hours:D2}H:{minutes:D2}M";
                    timerController.SendEvent("simple");
                }
                else
                {
                    timerText.Text = $"{minutes:D2}M:{seconds:D2}S";
                    timerController.SendEvent("simple");
                }
            }
        }
    }
}
