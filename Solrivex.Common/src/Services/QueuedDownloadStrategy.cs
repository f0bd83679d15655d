/*
 * Decides queue behaviour from the connection type: automatic start of the next download depends
 * on WiFi, and failures are never skipped.
 */
using Solrivex.Common.Downloading;

namespace Solrivex.Common.Services
{
    public class QueuedDownloadStrategy : IQueuedDownloadStrategy
    {
        private readonly IConnectionTypeProvider _connectionTypeProvider;

        public QueuedDownloadStrategy(IConnectionTypeProvider connectionTypeProvider)
        {
            _connectionTypeProvider = connectionTypeProvider;
        }

        public bool StartNextDownloadingAutomatically
        {
            // The connection type is read again on each get, so this follows the current
            // connection.
            get { return _connectionTypeProvider.ConnectionType == ConnectionType.WiFi; }
        }

        public bool SkipFailure
        {
            get { return false; }
        }
    }
}
