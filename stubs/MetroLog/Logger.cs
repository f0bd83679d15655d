// Small replacement of the MetroLog logging library, written from the project's callers.
using System;

namespace MetroLog
{
    /// <summary>
    /// The logger that LogManagerFactory.DefaultLogManager hands out.
    /// </summary>
    internal sealed class Logger : ILogger
    {
        private readonly LoggingConfiguration _config;

        public Logger(string name, LoggingConfiguration config)
        {
            Name = name;
            _config = config;
        }

        public string Name { get; }

        private LoggingConfiguration Config
        {
            get { return _config ?? LogManagerFactory.DefaultConfiguration; }
        }

        public bool IsTraceEnabled
        {
            get { return Config.IsLevelEnabled(LogLevel.Trace); }
        }

        public void Trace(string message, Exception ex = null) { Log(LogLevel.Trace, message, ex, null); }
        public void Trace(string message, params object[] ps) { Log(LogLevel.Trace, message, null, ps); }

        public void Debug(string message, Exception ex = null) { Log(LogLevel.Debug, message, ex, null); }
        public void Debug(string message, params object[] ps) { Log(LogLevel.Debug, message, null, ps); }

        public void Info(string message, Exception ex = null) { Log(LogLevel.Info, message, ex, null); }
        public void Info(string message, params object[] ps) { Log(LogLevel.Info, message, null, ps); }

        public void Warn(string message, Exception ex = null) { Log(LogLevel.Warn, message, ex, null); }
        public void Warn(string message, params object[] ps) { Log(LogLevel.Warn, message, null, ps); }

        public void Error(string message, Exception ex = null) { Log(LogLevel.Error, message, ex, null); }
        public void Error(string message, params object[] ps) { Log(LogLevel.Error, message, null, ps); }

        public void Fatal(string message, Exception ex = null) { Log(LogLevel.Fatal, message, ex, null); }
        public void Fatal(string message, params object[] ps) { Log(LogLevel.Fatal, message, null, ps); }

        private void Log(LogLevel level, string message, Exception ex, object[] ps)
        {
            LoggingConfiguration config = Config;
            if (!config.IsLevelEnabled(level))
                return;
            var info = new LogEventInfo(level, Name, Format(message, ps), ex);
            config.Write(new LogWriteContext(), info);
        }

        private static string Format(string message, object[] ps)
        {
            if (message == null || ps == null || ps.Length == 0)
                return message;
            try
            {
                return string.Format(message, ps);
            }
            catch (FormatException)
            {
                // A message whose braces don't match its arguments is written as it stands.
                return message;
            }
        }
    }
}
