/*
 * Loads the campaign banner through the base popup resource loader and reports how its download
 * ends. StartLoadingResource stamps the start time and keeps its own copy of the task.
 * OnDownloadStateChanged, subscribed in the constructor and removed in Dispose, compares that copy
 * with every download and reports a failure or a completion with the elapsed time. CreatePopupView
 * falls back to the built-in banner view when the base returns none.
 */
using System;
using System.IO;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.Features.Common;
using Solrivex.Network.Api.SpinnerWinner.Dto;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// Downloads the campaign's banner resource from the state's resource URL and creates the
    /// lobby banner from it, or from the built-in scene while it is not there; a finished download
    /// is reported.
    /// </summary>
    public class SpinnerWinnerResourceLoader : PopupResourceLoader<SpinnerWinnerCRMCampaignStateDTO, SpinnerWinnerIcon>, IDisposable
    {
        private const string CacheFolder = "CRM_SpinnerWinner";
        /// <summary>
        /// One fixed id serves every campaign, so GetId and the download id are the same whatever
        /// the state.
        /// </summary>
        private const string DownloadId = "1";

        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;
        private DateTime _startDownloadTime;
        private DownloadTask _download;

        public SpinnerWinnerResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics,
            DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator, ISpinnerWinnerClientEvents spinnerWinnerClientEvents)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
            // Subscribed for the loader's lifetime; Dispose removes it.
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        protected override string DownloadType => CacheFolder;
        protected override string SceneName => "sceneBanner.scene";

        public override SpinnerWinnerIcon CreatePopupView(SpinnerWinnerCRMCampaignStateDTO popupInfo)
        {
            // When the base returns null, the view factory builds the built-in banner.
            return base.CreatePopupView(popupInfo) ?? _viewFactory.CreateView<SpinnerWinnerIcon>();
        }

        public override void StartLoadingResource(SpinnerWinnerCRMCampaignStateDTO popupInfo)
        {
            _startDownloadTime = DateTime.Now;
            // Kept before the base starts loading so the handler can match it; matching uses
            // Equals, not reference identity.
            _download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        protected override DownloadTask CreateDownloadTask(SpinnerWinnerCRMCampaignStateDTO popupInfo)
        {
            var resourceUrl = popupInfo?.ResourceUrl;
            // No resource URL means no task, and the handler then ignores every download.
            if (resourceUrl == null)
                return null;

            resourceUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(resourceUrl);
            // Example: a URL ending in banner.zip is saved as $CACHE/CRM_SpinnerWinner/banner.zip.
            var targetPath = Path.Combine("$CACHE", CacheFolder, Path.GetFileName(resourceUrl));
            return new DownloadTask(new DownloadId(DownloadType, DownloadId), resourceUrl, targetPath);
        }

        /// <summary>
        /// Left empty, so the start of the download is not tracked here.
        /// </summary>
        protected override void TrackDownloadStarted(SpinnerWinnerCRMCampaignStateDTO popupInfo)
        {
        }

        protected override string GetId(SpinnerWinnerCRMCampaignStateDTO popupInfo) => DownloadId;

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            if (_download == null || !_download.Equals(e.Task))
                return;

            // Other states are ignored; the duration runs from StartLoadingResource to now.
            if (e.State == DownloadState.Failed)
            {
                _spinnerWinnerClientEvents.DownloadIconFailed(e.Task.Uri, DateTime.Now - _startDownloadTime);
            }
            else if (e.State == DownloadState.Completed)
            {
                _spinnerWinnerClientEvents.DownloadIconSucceeded(e.Task.Uri, DateTime.Now - _startDownloadTime);
            }
        }

        public void Dispose()
        {
            DownloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }
    }
}
