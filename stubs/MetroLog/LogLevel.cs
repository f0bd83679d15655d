// Small replacement of the MetroLog logging library, written from the project's callers.
namespace MetroLog
{
    /// <summary>
    /// Severity of a log entry, lowest first; a target takes the entries between its minimum and
    /// maximum level.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
