// Small replacement of the MetroLog logging library, written from the project's callers.
using System;

namespace MetroLog
{
    /// <summary>
    /// Hands out loggers. A logger given no configuration follows
    /// LogManagerFactory.DefaultConfiguration as it stands at each write, so loggers created in
    /// static fields before logging is configured still write to the configured targets.
    /// </summary>
    public interface ILogManager
    {
        ILogger GetLogger(string name, LoggingConfiguration config = null);
        ILogger GetLogger(Type type, LoggingConfiguration config = null);
        ILogger GetLogger<T>(LoggingConfiguration config = null);
    }
}
