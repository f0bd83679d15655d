/*
 * A MetroLog asynchronous target that appends each formatted entry as one line to a single file
 * reached through ILocalFileSystem. A one-count semaphore makes concurrent writes go one at a
 * time. The file is opened and closed again for every entry. Any failure is swallowed, and the
 * entry is still reported as written, so logging never throws back into the caller.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using MetroLog;
using MetroLog.Layouts;
using MetroLog.Targets;

namespace Solrivex.Common.Dev
{
    public class LogFileTarget : AsyncTarget
    {
        #region Fields

        private readonly ILocalFileSystem _fileSystem;
        private readonly string _filePath;
        /// <summary>
        /// Count of 1, so only one entry is appended at a time and lines from concurrent writes are
        /// not interleaved.
        /// </summary>
        private readonly SemaphoreSlim _syncSemaphore;

        #endregion

        #region Construction

        public LogFileTarget(Layout layout, ILocalFileSystem fileSystem, string filePath)
            : base(layout)
        {
            _fileSystem = fileSystem;
            _filePath = filePath;
            _syncSemaphore = new SemaphoreSlim(1);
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
            try
            {
                // Formatting happens before the wait, so the semaphore is held only for the file
                // access.
                string log = Layout.GetFormattedString(context, entry);
                await _syncSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    var file = _fileSystem.GetFile(_filePath);
                    // OpenOrCreate makes the first write create the file. ReadWrite sharing lets
                    // other code open the file while it is being written.
                    var stream = file.Open(OpenFileMode.OpenOrCreate, FileAccessMode.Write, FileShareMode.ReadWrite);
                    // Moving to the end turns every open into an append, so earlier lines are
                    // kept.
                    stream.Seek(0, SeekOrigin.End);
                    // Disposing the StreamWriter also closes the underlying stream, which releases
                    // the file handle after each line.
                    using (var writer = new StreamWriter(stream))
                    {
                        await writer.WriteLineAsync(log).ConfigureAwait(false);
                    }
                }
                catch (IOException)
                {
                }
                finally
                {
                    // Always released, including after an IOException, so one failed write does
                    // not block all later ones.
                    _syncSemaphore.Release();
                }
            }
            catch
            {
            }

            return new LogWriteOperation(this, entry, true);
        }

        #endregion
    }
}
