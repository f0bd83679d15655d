// Small replacement of the MetroLog logging library, written from the project's callers.
using System;
using System.Runtime.CompilerServices;

namespace MetroLog
{
    /// <summary>
    /// A named logger. Each call builds one entry and hands it to the targets of the logger's
    /// configuration whose level range holds the entry's level. A message is formatted with
    /// string.Format only when arguments are given. The callers write Info("text") and
    /// Info("text", null) for plain messages: the exception overloads take those.
    /// </summary>
    public interface ILogger
    {
        bool IsTraceEnabled { get; }

        [OverloadResolutionPriority(1)]
        void Trace(string message, Exception ex = null);
        void Trace(string message, params object[] ps);

        [OverloadResolutionPriority(1)]
        void Debug(string message, Exception ex = null);
        void Debug(string message, params object[] ps);

        [OverloadResolutionPriority(1)]
        void Info(string message, Exception ex = null);
        void Info(string message, params object[] ps);

        [OverloadResolutionPriority(1)]
        void Warn(string message, Exception ex = null);
        void Warn(string message, params object[] ps);

        [OverloadResolutionPriority(1)]
        void Error(string message, Exception ex = null);
        void Error(string message, params object[] ps);

        [OverloadResolutionPriority(1)]
        void Fatal(string message, Exception ex = null);
        void Fatal(string message, params object[] ps);
    }
}
