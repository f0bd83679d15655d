// Small replacement of the MetroLog logging library, written from the project's callers.
using System;
using System.Collections.Concurrent;

namespace MetroLog
{
    /// <summary>
    /// Holds the process-wide configuration and log manager.
    /// </summary>
    public static class LogManagerFactory
    {
        private static LoggingConfiguration _defaultConfiguration = new LoggingConfiguration();
        private static readonly ILogManager _defaultLogManager = new LogManager();

        /// <summary>
        /// The configuration of every logger that was given none; never null. Until the program
        /// sets one it is enabled and has no targets, so entries go nowhere.
        /// </summary>
        public static LoggingConfiguration DefaultConfiguration
        {
            get { return _defaultConfiguration; }
            set { _defaultConfiguration = value ?? new LoggingConfiguration(); }
        }

        public static ILogManager DefaultLogManager
        {
            get { return _defaultLogManager; }
        }

        private sealed class LogManager : ILogManager
        {
            private readonly ConcurrentDictionary<string, ILogger> _loggers = new ConcurrentDictionary<string, ILogger>();

            public ILogger GetLogger(string name, LoggingConfiguration config = null)
            {
                if (config != null)
                    return new Logger(name, config);
                return _loggers.GetOrAdd(name ?? string.Empty, n => new Logger(n, null));
            }

            public ILogger GetLogger(Type type, LoggingConfiguration config = null)
            {
                return GetLogger(type.Name, config);
            }

            public ILogger GetLogger<T>(LoggingConfiguration config = null)
            {
                return GetLogger(typeof(T), config);
            }
        }
    }
}
