// Small replacement of the MetroLog logging library, written from the project's callers.
using System.Threading.Tasks;
using MetroLog.Layouts;

namespace MetroLog.Targets
{
    /// <summary>
    /// A place log entries are written to, with the layout that formats them.
    /// </summary>
    public abstract class Target
    {
        protected Target(Layout layout)
        {
            Layout = layout;
        }

        public Layout Layout { get; }

        internal abstract Task<LogWriteOperation> WriteAsync(LogWriteContext context, LogEventInfo entry);
    }
}
