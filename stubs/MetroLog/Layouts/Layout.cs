// Small replacement of the MetroLog logging library, written from the project's callers.
namespace MetroLog.Layouts
{
    /// <summary>
    /// Turns an entry into the text a target writes.
    /// </summary>
    public abstract class Layout
    {
        public abstract string GetFormattedString(LogWriteContext context, LogEventInfo info);
    }
}
