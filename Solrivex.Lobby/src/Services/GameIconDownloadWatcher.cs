/*
 * Feeds a fixed list of icon downloads to a downloader and tracks which ones have ended.
 * InitDownloads must run first: it stores the list, resets the cursor and indexes the tasks that
 * have a Uri, Id and Destination. GetNextTask hands tasks out in list order. The completion and
 * failure callbacks mark a task finished under the shared lock, then raise the matching event
 * outside it.
 */
using Solrivex.Common.Downloading;
using System.Collections.Generic;
using Solrivex.Common.Services;
using System.Linq;
using System.Threading;
using System;

namespace Solrivex.Lobby.Services{
	public class GameIconDownloadWatcher : IDownloadQueue, IDownloadWatcher{
		#region Private fields

		readonly object _syncLock = new object();

		/// <summary>
		/// Starts at -1 so the first Interlocked.Increment in GetNextTask yields index 0.
		/// </summary>
		int _currentIndex = -1;

		List<GameIconDescription> _downloads;

		Dictionary<IDownloadTask, GameIconDescription> _taskModelDict;

		HashSet<IDownloadTask> _finished;
		#endregion

		#region Public methods
		public void InitDownloads(List<GameIconDescription> downloads)
		{
			lock (_syncLock){
				_currentIndex = -1;
				_downloads = downloads;
				// Tasks are keyed with DownloadTaskEqualityComparer, so two tasks that it treats
				// as equal make ToDictionary throw.
				_taskModelDict = _downloads
				                 .Where(item => item.Task != null && item.Task.Uri != null && item.Task.Id != null && item.
				                        Task.Destination != null)
				                 .ToDictionary(item => item.Task, item => item, new DownloadTaskEqualityComparer());

				_finished = new HashSet<IDownloadTask>(new DownloadTaskEqualityComparer());
			}
		}
		#endregion

		#region IDownloadQueue implementation

		/// <summary>
		/// Empty handlers let the events be raised without a null check.
		/// </summary>
		public event Action<GameIconDescription> IconDownloadCompleted = param0 => { };

		public event Action<GameIconDescription> IconDownloadFailed = param0 => { };

		public void OnDownloadComplete(IDownloadTask downloadTask){
			if (_taskModelDict == null){
				return;
			}

			GameIconDescription item = null;
			lock (_syncLock){
				if (_taskModelDict.ContainsKey(downloadTask)){
					item = _taskModelDict[downloadTask];
					_finished.Add(item.Task);
				}
			}

			if (item != null){
				IconDownloadCompleted(_taskModelDict[downloadTask]);
			}
		}

		public void OnDownloadFailed(IDownloadTask downloadTask){
			if (_taskModelDict == null){
				return;
			}

			GameIconDescription item = null;
			lock (_syncLock){
				if (_taskModelDict.ContainsKey(downloadTask)){
					item = _taskModelDict[downloadTask];
					_finished.Add(item.Task);
				}
			}

			if (item != null){
				IconDownloadFailed(item);
			}
		}

		public IDownloadTask GetNextTask(){
			if (_downloads == null){
				return null;
			}

			// The increment is atomic, so concurrent callers each get a distinct index; with 3
			// downloads the calls return items 0, 1 and 2, then null.
			var index = Interlocked.Increment(ref _currentIndex);
			if (index >= _downloads.Count){
				return null;
			}

			return _downloads[index].Task;
		}
		#endregion

		#region IDownloadWatcher implementation

		public bool DownloadFinished(IDownloadTask downloadTask){
			lock (_syncLock){
				if (_finished != null && downloadTask != null){
					return _finished.Contains(downloadTask);
				}
			}

			return false;
		}

		/// <summary>
		/// True for any task registered by InitDownloads, whether or not it has been handed out
		/// yet.
		/// </summary>
		public bool DownloadStarted(DownloadTask downloadTask){
			lock (_syncLock){
				if (_taskModelDict != null && downloadTask != null){
					return _taskModelDict.ContainsKey(downloadTask);
				}
			}

			return false;
		}
		#endregion
	}
}
