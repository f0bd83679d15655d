// Small replacement of the MetroLog logging library, written from the project's callers.
using System.Threading.Tasks;
using MetroLog.Layouts;

namespace MetroLog.Targets
{
    /// <summary>
    /// A target that writes each entry asynchronously; the logging call does not wait for it.
    /// </summary>
    public abstract class AsyncTarget : Target
    {
        protected AsyncTarget(Layout layout)
            : base(layout)
        {
        }

        internal override Task<LogWriteOperation> WriteAsync(LogWriteContext context, LogEventInfo entry)
        {
            return WriteAsyncCore(context, entry);
        }

        protected abstract Task<LogWriteOperation> WriteAsyncCore(LogWriteContext context, LogEventInfo entry);
    }
}
