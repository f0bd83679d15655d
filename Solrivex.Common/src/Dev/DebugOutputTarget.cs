/*
 * A MetroLog asynchronous target that formats each entry with its layout, then takes and releases
 * a one-slot semaphore before reporting the write as succeeded. Writes can come from several
 * threads, and the semaphore puts them in order.
 */
using System;
using System.Threading.Tasks;
using MetroLog;
using MetroLog.Layouts;
using MetroLog.Targets;

namespace Solrivex.Common.Dev
{
    public class DebugOutputTarget : AsyncTarget
    {
        #region Fields

        /// <summary>
        /// Created with an initial count of 1, so only one WriteAsyncCore call at a time can hold
        /// it between WaitAsync and Release.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim _syncSemaphore;

        #endregion

        #region Construction

        public DebugOutputTarget(Layout layout)
            : base(layout)
        {
            _syncSemaphore = new System.Threading.SemaphoreSlim(1);
        }

        #endregion

        #region Overrides of TargetBase

        /// <summary>
        /// Processes a single log entry.
        /// </summary>
        /// <param name="context">Additional Logger context information/parameters.</param>
        /// <param name="entry">Entry to log.</param>
        /// <returns>Log write operation.</returns>
        protected override async Task<LogWriteOperation> WriteAsyncCore(LogWriteContext context, LogEventInfo entry)
        {
            string log = Layout.GetFormattedString(context, entry);
            // The entry is formatted before waiting, so the semaphore is held only for the guarded
            // section.
            await _syncSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
            }
            finally
            {
                // Released in finally, so a throw inside the guarded section still frees the slot
                // for the next writer.
                _syncSemaphore.Release();
            }
            
            // The operation is always reported as successful.
            return new LogWriteOperation(this, entry, true);
        }

        #endregion
    }
}
