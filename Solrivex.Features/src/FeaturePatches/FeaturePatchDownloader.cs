/*
 * Works through a queue of download tasks one at a time and reports the outcome of the whole run
 * as one awaitable result. Download subscribes to download-state and connection-type events, then
 * RunNextDownload takes the next queued task and starts it. Each Completed event for the current
 * task starts the next one, until the queue is empty and the run ends Completed. Failed events
 * restart the same task while the connection type is known, up to a retry limit. NotFound, or
 * running out of retries, ends the run early. Stop unsubscribes, stops the current task and
 * resolves the pending result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Downloading;
using MetroLog;

namespace Solrivex.Features.FeaturePatches
{
	class FeaturePatchDownloader
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FeaturePatchDownloader");

		private readonly IDownloadManager _downloadManager;
		private readonly IQueuedDownloads _queuedDownloads;
		private readonly IConnectionTypeProvider _connectionTypeProvider;
		private readonly IDownloadWatcher _downloadWatcher;
		private IDownloadTask _currentTask;
		/// <summary>
		/// Per-task failure counts, keyed through DownloadTaskEqualityComparer so the task object
		/// carried by an event finds the same entry; every access takes a lock on this dictionary.
		/// </summary>
		private readonly Dictionary<IDownloadTask, int> _failedTasks =
			new Dictionary<IDownloadTask, int>(new DownloadTaskEqualityComparer());
		/// <summary>
		/// Set only while a run is in progress; Stop resolves it and sets it back to null.
		/// </summary>
		private TaskCompletionSource<DownloadState> _taskSource;

		public FeaturePatchDownloader(IDownloadManager downloadManager, IQueuedDownloads queuedDownloads, 
			IDownloadWatcher downloadWatcher, IConnectionTypeProvider connectionTypeProvider)
		{
			_downloadManager = downloadManager;
			_queuedDownloads = queuedDownloads;
			_downloadWatcher = downloadWatcher;
			_connectionTypeProvider = connectionTypeProvider;
		}

		public Task<DownloadState> Download()
		{
			// A second call during a run returns the same pending result instead of starting a
			// parallel run.
			if (_taskSource != null)
				return _taskSource.Task;

			_taskSource = new TaskCompletionSource<DownloadState>();

			_downloadManager.DownloadStateChanged += OnDownloadStateChanged;
			_connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
			// Stop clears the source if the run ends before this returns (no file to fetch).
			var task = _taskSource.Task;
			RunNextDownload();
			return task;
		}

		private void Stop(DownloadState state)
		{
			_downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
			_connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
			// When the queue has run dry, _currentTask is already null and nothing is stopped;
			// after NotFound or too many failures, the task still held is stopped here.
			if (_currentTask != null)
				_downloadManager.StopDownload(_currentTask);
			// Nulling the source after resolving it lets the next Download call start a fresh run.
			if (_taskSource != null)
			{
				_taskSource.TrySetResult(state);
				_taskSource = null;
			}
		}

		private void OnDownloadStateChanged(DownloadStateChangedArgs obj)
		{
			// Events for any other download are ignored; only the task this run started is acted
			// on.
			if(_currentTask == null)
				return;
			if (obj.State == DownloadState.Completed && _currentTask.Equals(obj.Task))
				OnComplete(obj.Task);
			else if (obj.State == DownloadState.Failed && _currentTask.Equals(obj.Task))
				OnFailed(obj.Task);
			else if (obj.State == DownloadState.NotFound && _currentTask.Equals(obj.Task))
				OnNotFound(obj.Task);
		}

		private void OnConnectionTypeChange(ConnectionType type)
		{
			// An Unknown connection pauses all downloads in the manager, and WiFi or Mobile
			// resumes them; both calls run on the thread pool, and any other type changes nothing.
			if (type == ConnectionType.Unknown)
				Task.Run(() => _downloadManager.PauseAll()).ConfigureAwait(false);
			if(type == ConnectionType.WiFi || type == ConnectionType.Mobile)
				Task.Run(() => _downloadManager.ResumeAll()).ConfigureAwait(false);
		}

		private void OnComplete(IDownloadTask task)
		{
			// The retry count is dropped so an equal task queued later starts again from zero.
			RemoveFromFailed(task);
			_downloadManager.RemoveDownload(task);
			_downloadWatcher.OnDownloadComplete(task);
			RunNextDownload();
		}

		private void OnFailed(IDownloadTask task)
		{
			// With an Unknown connection the failure is only logged; it is neither counted nor
			// restarted here.
			if (_connectionTypeProvider.ConnectionType != ConnectionType.Unknown)
			{
				lock (_failedTasks)
				{
					int count;
					// Counts run 1 to 6 with a restart each time; the seventh failure stops the
					// task and ends the whole run with Failed.
					if (_failedTasks.TryGetValue(task, out count) && count > 5)
					{
						_failedTasks.Remove(task);
						_downloadWatcher.OnDownloadFailed(task);
						Stop(DownloadState.Failed);
					}
					else
					{
						// On a first failure TryGetValue finds nothing and count stays 0, so 1 is
						// stored and the task restarts.
						_failedTasks[task] = ++count;
						_downloadManager.StartDownload(task);
					}
				}
			}
			Log.Info($"{task} is failed on {_connectionTypeProvider.ConnectionType}");
		}

		private void OnNotFound(IDownloadTask task)
		{
			RemoveFromFailed(task);
			_downloadWatcher.OnDownloadFailed(task);
			// NotFound is not retried; it ends the whole run at once.
			Stop(DownloadState.NotFound);
			Log.Info($"{task} NotFound!");
		}

		private IDownloadTask GetNextTask()
		{
			return _queuedDownloads.GetNextTask();
		}

		private void StartDownload(IDownloadTask nextTask)
		{
			_downloadManager.StartDownload(nextTask);
		}

		private void RunNextDownload()
		{
			// A null from the queue is taken to mean it is empty, which completes the run.
			_currentTask = GetNextTask();
			if (_currentTask == null)
			{
				Stop(DownloadState.Completed);
				return;
			}
			StartDownload(_currentTask);
		}

		private void RemoveFromFailed(IDownloadTask task)
		{
			lock (_failedTasks)
			{
				if (_failedTasks.ContainsKey(task))
					_failedTasks.Remove(task);
			}
		}
	}
}
