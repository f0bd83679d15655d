/*
 * Turns loading screen configs into download tasks of type LOADINGSCREEN and starts or removes
 * them through DownloadHelper. Each task's id and destination path are built from the config's
 * start and end times. Tasks that started are kept in a dictionary. Download manager state changes
 * are matched against that dictionary: completion raises ScreenLoaded and drops the entry, and
 * failure only drops it. Each started download is also timed for analytics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.LoadingScreen;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using MetroLog;

namespace Solrivex.Features.LoadingScreen
{
	public class LoadingScreenResourceLoader : ILoadingScreenResourceLoader
	{
		private const string LoadingScreenDownloadType = "LOADINGSCREEN";
		private const string LoadingScreenLocalDir = "LoadingScreens";

        private readonly IDownloadTaskCreator _downloadTaskCreator;
		private readonly DownloadHelper _downloadHelper;
		private readonly IDownloadingTimeMeter _downloadingTimeMeter;
		private readonly IAnalyticsService _analyticsService;
		/// <summary>
		/// Holds only downloads whose start DownloadHelper accepted. An entry leaves on completion
		/// or failure, so a failed screen can be started again by a later update.
		/// </summary>
		private Dictionary<LoadingScreenConfig, DownloadTask> _currentTasks = new Dictionary<LoadingScreenConfig, DownloadTask>();

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LoadingScreenResourceLoader>();

		public LoadingScreenResourceLoader(IDownloadTaskCreator downloadTaskCreator, IDownloadManager downloadManager, DownloadHelper downloadHelper, IDownloadingTimeMeter downloadingTimeMeter, IAnalyticsService analyticsService)
		{
			_downloadTaskCreator = downloadTaskCreator;
			_downloadHelper = downloadHelper;
			_downloadingTimeMeter = downloadingTimeMeter;
			_analyticsService = analyticsService;
			downloadManager.DownloadStateChanged += OnDownloadStateChanged;
		}

		private void OnDownloadStateChanged(DownloadStateChangedArgs e)
		{
			// When no tracked task matches, FirstOrDefault returns the default pair, and the check
			// below uses that to ignore downloads that belong to other features.
			var taskKVP = _currentTasks.FirstOrDefault(t => t.Value.Equals(e.Task));
            if(taskKVP.Equals(default(KeyValuePair<LoadingScreenConfig, DownloadTask>)))
            {
                return;
            }

		    if (e.State == DownloadState.Completed)
		    {
		        // Listeners are notified while the entry is still tracked, and it is removed right
		        // after.
		        ScreenLoaded(taskKVP.Key);
                _currentTasks.Remove(taskKVP.Key);
		    }
            else if (e.State == DownloadState.Failed)
		    {
                _currentTasks.Remove(taskKVP.Key);
            }
		}

		/// <summary>
		/// Starts with an empty handler, so raising the event needs no null check.
		/// </summary>
		public event Action<LoadingScreenConfig> ScreenLoaded = a => { };

		public string GetDestPath(LoadingScreenConfig loadingScreenConfig)
		{
			var sceneUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(loadingScreenConfig.SceneUrl);
			var id = GetDownloadId(loadingScreenConfig);
			// Gives $CACHE/LoadingScreens/<start>_<end><ext>, where the extension comes from the
			// URL after template substitution. The $CACHE prefix is left as a literal here.
			return Path.Combine("$CACHE", LoadingScreenLocalDir, id + Path.GetExtension(sceneUrl));
		}

		public void StartDownloadingResource(LoadingScreenConfig loadingScreenConfig)
		{
			// A config that is already tracked is skipped, so repeated updates do not queue the
			// same download twice.
			if (!_currentTasks.ContainsKey(loadingScreenConfig))
			{
				var task = CreateDownloadTask(loadingScreenConfig);
				if (task == null)
				{
					return;
				}
				// The task is tracked and timed only when the helper accepts the start.
				if (_downloadHelper.StartDownloadingResource(task))
				{
					_currentTasks.Add(loadingScreenConfig, task);
					TrackDownloadStarted(loadingScreenConfig);
				}
			}
		}

		public void DeleteResource(LoadingScreenConfig loadingScreenConfig)
		{
			// Builds a task with the same id, URL and path as the download, so the helper can find
			// it even for screens that are not tracked, such as ones read back from settings.
			var task = CreateDownloadTask(loadingScreenConfig);
			if (task == null)
			{
				return;
			}
			_downloadHelper.RemoveDownloadingResource(task);
		}

		private DownloadTask CreateDownloadTask(LoadingScreenConfig loadingScreenConfig)
		{
			var sceneUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(loadingScreenConfig.SceneUrl);
			var id = GetDownloadId(loadingScreenConfig);
			var destPath = GetDestPath(loadingScreenConfig);
			return new DownloadTask(new DownloadId(LoadingScreenDownloadType, id), sceneUrl, destPath);
		}

		private string GetDownloadId(LoadingScreenConfig loadingScreenConfig)
		{
			// The id uses only the start and end times, in the form
			// yyyyMMdd-HHmmss_yyyyMMdd-HHmmss. Two scenes with the same time window but different
			// URLs therefore share an id and a destination file.
			return $"{loadingScreenConfig.StartDate:yyyyMMdd-HHmmss}_{loadingScreenConfig.EndDate:yyyyMMdd-HHmmss}";
		}

		private void TrackDownloadStarted(LoadingScreenConfig loadingScreenConfig)
		{
			// A new task object with the same id is built for metering. The elapsed time is
			// reported as whole milliseconds, truncated by the int cast.
			_downloadingTimeMeter.StartMetering(CreateDownloadTask(loadingScreenConfig), t => _analyticsService.TrackEvent(new LoadingScreenLoadingTimeEvent((int) t.TotalMilliseconds), false, false));
		}
	}
}
