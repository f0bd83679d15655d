/*
 * Feeds icon download tasks to a batch downloader and applies finished downloads to the models
 * shown in a scroll. Completions are collected under a lock and sent in batches to the game
 * context. There, each model still without an icon gets one from the avatar scene provider and is
 * pushed into the scroll model. One task may serve several models, so tasks are grouped first and
 * each model of a finished task is updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Pulse;
using Solrivex.Common.Downloading;
using Solrivex.Features.Avatars;

namespace Solrivex.Features.Common.UI.Common
{
	public class ScrollIconDownloadWatcher : IQueuedDownloads, IDownloadWatcher
	{
		private readonly Game _game;
		private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
		private readonly IUpdatableScrollModel _scrollModel;
		private readonly List<IconDownload> _downloads;
		private readonly int _updateBatchSize;
		private readonly List<IconDownload> _completed = new List<IconDownload>();
		/// <summary>
		/// Uses DownloadTaskEqualityComparer so that equal tasks for different models share one
		/// entry; Count is therefore the number of distinct tasks.
		/// </summary>
		private readonly Dictionary<IDownloadTask, List<IIconModel>> _taskModelDict = new Dictionary<IDownloadTask, List<IIconModel>>(new DownloadTaskEqualityComparer());
		private int _currentIndex = -1;
		private int _completedCount = 0;

		public ScrollIconDownloadWatcher(Game game,
			IUserAvatarSceneProvider userAvatarSceneProvider,
			IUpdatableScrollModel scrollModel, List<IconDownload> downloads, int updateBatchSize)
		{
			_game = game;
			_userAvatarSceneProvider = userAvatarSceneProvider;
			_scrollModel = scrollModel;
			_downloads = downloads;
			_updateBatchSize = updateBatchSize;
			foreach (var download in _downloads)
			{
				if (_taskModelDict.ContainsKey(download.DownloadTask))
				{
					_taskModelDict[download.DownloadTask].Add(download.Model);
				}
				else
				{
					_taskModelDict[download.DownloadTask] = new List<IIconModel> { download.Model};
				}
			}
		}

		public void OnDownloadComplete(IDownloadTask downloadTask)
		{
			Interlocked.Increment(ref _completedCount);
			if (!_taskModelDict.ContainsKey(downloadTask))
			{
				return;
			}
			lock (_completed)
			{
				_completed.AddRange(_taskModelDict[downloadTask].Select(model => new IconDownload(downloadTask, model)));
				UpdateIfNeeded(Volatile.Read(ref _completedCount));
			}
		}

	    private void UpdateIfNeeded(int completedCount)
	    {
	        // Flushes when the collected models reach the batch size, or when completions and
	        // failures together reach the number of distinct tasks. For example, with batch size 5
	        // and seven tasks of one model each, the first flush carries 5 models and the last
	        // flush, at the seventh finish, carries the other 2.
	        if (_completed.Count >= _updateBatchSize || completedCount >= _taskModelDict.Count)
	        {
	            // The batch is copied before clearing because the update runs later on the game
	            // context.
	            var updateBatch = new IconDownload[_completed.Count];
	            _completed.CopyTo(updateBatch);
	            ContextMarshaller.MarshalAsync(_game, () => UpdateScrollModel(updateBatch));

	            _completed.Clear();
	        }
	    }

        private void UpdateScrollModel(IReadOnlyList<IconDownload> completed)
        {
            foreach (var download in completed)
            {
				// Models that already have an icon are skipped.
				if (download.Model.Icon == null)
				{
					var icon = _userAvatarSceneProvider.TryGetIconNode(download.DownloadTask, download.Model.Size);
					download.Model.Icon = icon;
					_scrollModel.UpdateModel(download.Model);
				}
            }
        }

		public void OnDownloadFailed(IDownloadTask downloadTask)
		{
			Interlocked.Increment(ref _completedCount);
			lock (_completed)
			{
				UpdateIfNeeded(Volatile.Read(ref _completedCount));
			}
		}

		public IDownloadTask GetNextTask()
		{
			var index = Interlocked.Increment(ref _currentIndex);
			return index < _downloads.Count ? _downloads[index].DownloadTask : null;
		}
	}
}
