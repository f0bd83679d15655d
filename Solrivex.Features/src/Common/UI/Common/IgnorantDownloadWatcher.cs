/*
 * Hands out a fixed list of download tasks one at a time and ignores completion and failure.
 */
using System.Collections.Generic;
using System.Threading;
using Solrivex.Common.Downloading;

namespace Solrivex.Features.Common.UI.Common
{
	public class IgnorantDownloadWatcher : IQueuedDownloads, IDownloadWatcher
	{
		private readonly List<IDownloadTask> _downloads;
		private int _currentIndex = -1;

		public IgnorantDownloadWatcher (List<IDownloadTask> downloads)
		{
			_downloads = downloads;
		}

		public void OnDownloadComplete(IDownloadTask downloadTask) { }

		public void OnDownloadFailed(IDownloadTask downloadTask) { }

		public IDownloadTask GetNextTask()
		{
			// Incrementing from -1 gives each caller a distinct index starting at 0; once the list
			// is used up, every call returns null.
			var index = Interlocked.Increment(ref _currentIndex);
			return index < _downloads.Count ? _downloads[index] : null;
		}
	}
}
