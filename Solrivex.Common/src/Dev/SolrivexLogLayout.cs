/*
 * Turns a log entry into one pipe-separated line: local time to the millisecond, level in upper
 * case, managed thread id, logger name and message. When an exception is present it is appended
 * after " --> ". Example: "14:03:07:125|INFO|5|Pulse|Start Logging".
 */
using System;
using System.Text;
using MetroLog;
using MetroLog.Layouts;

namespace Solrivex.Common.Dev
{
    public class SolrivexLogLayout : Layout
    {
        public override string GetFormattedString(LogWriteContext context, LogEventInfo info)
        {
            StringBuilder b = new StringBuilder();
            b.Append(info.TimeStamp.ToLocalTime().ToString("HH:mm:ss:fff"));
            b.Append("|");
            b.Append(info.Level.ToString().ToUpper());
            b.Append("|");
            // The id of the thread that runs this formatting call.
            b.Append(Environment.CurrentManagedThreadId);
            b.Append("|");
            b.Append(info.Logger);
            b.Append("|");
            b.Append(info.Message);
            if(info.Exception!=null)
            {
                b.Append(" --> ");
                b.Append(info.Exception);
            }
            return b.ToString();
        }
    }
}
