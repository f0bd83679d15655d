/*
 * Fans each completion or failure out to the given watchers in the order they were passed; an
 * exception from one watcher propagates and the watchers after it are not called.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Downloading
{
    public class CompositeDownloadWatcher : IDownloadWatcher
    {
        private readonly IEnumerable<IDownloadWatcher> _watchers;

        public CompositeDownloadWatcher(params IDownloadWatcher[] watchers)
        {
            _watchers = watchers;
        }

        public void OnDownloadComplete(IDownloadTask downloadTask)
        {
            foreach (var watcher in _watchers)
            {
                watcher.OnDownloadComplete(downloadTask);
            }
        }

        public void OnDownloadFailed(IDownloadTask downloadTask)
        {
            foreach (var watcher in _watchers)
            {
                watcher.OnDownloadFailed(downloadTask);
            }
        }
    }
}
