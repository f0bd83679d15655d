/*
 * Starts and stops a batch download of icons for a scroll's models, and fills in icons that are
 * already downloaded. Only one batch downloader is kept, and starting a new one first stops a
 * running one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Features.Avatars;

namespace Solrivex.Features.Common.UI.Common
{
	public class ScrollIconDownloader
	{
		private const int DownloadScrollUpdateBatchSize = 5;
		private const int DownloadQueueSize = 3;

		private readonly Game _game;
		private readonly IUserAvatarProvider _userAvatarProvider;
		private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
		private IBatchDownloader _downloader;
		
		public ScrollIconDownloader(Game game, IUserAvatarProvider userAvatarProvider, IUserAvatarSceneProvider userAvatarSceneProvider)
		{
			_game = game;
			_userAvatarProvider = userAvatarProvider;
			_userAvatarSceneProvider = userAvatarSceneProvider;
		}

		public void StartIconDownloads<T>(IEnumerable<T> friendsToLoadIcons,IUpdatableScrollModel scrollModel, Func<T, IDownloadTask> taskCreator ) where T : IIconModel
		{
		    // Models whose task creator returns null are dropped before the watcher sees them.
		    var downloadWatcher = new ScrollIconDownloadWatcher(_game, _userAvatarSceneProvider, scrollModel, friendsToLoadIcons
		        .Select(friend => new IconDownload(taskCreator(friend), friend))
		        .Where(download => download.DownloadTask != null)
		        .ToList(), DownloadScrollUpdateBatchSize);

		    StopDownloadsIfNeeded();

			// The same watcher serves both as the task queue and as the download watcher.
			_downloader = _userAvatarProvider.StartBatchDownloader(downloadWatcher, downloadWatcher, DownloadQueueSize);
		    
			_downloader.Start();
		}

		public List<T> FilterReadyIcons<T>(List<T> models, Func<T, IDownloadTask> downloadTaskCreateFunc) where T : IconModelBase
		{
			var notReady = new List<T>();
			var readyDownloads = _userAvatarProvider.GetReadyDownloadTasksByUrl();
			foreach (var model in models)
			{
				var downloadTask = downloadTaskCreateFunc(model);
				// Ready downloads are looked up by the task's Uri; the task is created here only
				// to get that Uri.
				if (readyDownloads.ContainsKey(downloadTask.Uri))
				{
					model.Icon = _userAvatarSceneProvider.TryGetIconNode(readyDownloads[downloadTask.Uri], model.Size);
				}
				// The returned list holds each model that still has no icon after this step, so it
				// is what remains to download.
				if (model.Icon == null)
				{
					notReady.Add(model);
				}
			}
			return notReady;
		}

		public void StopDownloadsIfNeeded()
		{
			// Only a running downloader is stopped, and the field is cleared only then.
			if (_downloader != null && _downloader.IsRunning)
			{
				_downloader.Stop ();
				_downloader = null;
			}
		}
	}
}
