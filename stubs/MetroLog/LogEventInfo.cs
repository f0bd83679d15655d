// Small replacement of the MetroLog logging library, written from the project's callers.
using System;

namespace MetroLog
{
    /// <summary>
    /// One log entry, as a layout sees it.
    /// </summary>
    public class LogEventInfo
    {
        internal LogEventInfo(LogLevel level, string logger, string message, Exception exception)
        {
            Level = level;
            Logger = logger;
            Message = message;
            Exception = exception;
            TimeStamp = DateTimeOffset.Now;
        }

        public DateTimeOffset TimeStamp { get; }
        public LogLevel Level { get; }
        public string Logger { get; }
        public string Message { get; }
        public Exception Exception { get; }
    }
}
