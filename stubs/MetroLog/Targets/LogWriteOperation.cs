// Small replacement of the MetroLog logging library, written from the project's callers.
namespace MetroLog.Targets
{
    /// <summary>
    /// The outcome of writing one entry to one target.
    /// </summary>
    public class LogWriteOperation
    {
        public LogWriteOperation(Target target, LogEventInfo entry, bool success)
        {
            Target = target;
            Entry = entry;
            Success = success;
        }

        public Target Target { get; }
        public LogEventInfo Entry { get; }
        public bool Success { get; }
    }
}
