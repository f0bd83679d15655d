/*
 * Downloads the Hot Reels popup resource for a CRM campaign and reports the outcome.
 * StartLoadingResource records the start time and stores its own task from CreateDownloadTask
 * before the base loader runs. OnDownloadStateChanged matches manager events to that task, tracks
 * failure or success with elapsed time, and raises ViewLoaded on completion. Tasks always use id
 * "1" under type HOT_REELS, and one _download field is held.
 */
using System;
using System.IO;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.View;
using Solrivex.Common.Downloading.Icons;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.Features.Common;
using Solrivex.Network.Api.CrmCampaign.Dto;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsResourceLoader : PopupResourceLoader<CRMCampaignStateResponse, HotReelsIcon>
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IHotReelsClientEvents _hotReelsClientEvents;
        private DownloadTask _download;
        private DateTime _startDownloadTime;
        public event Action ViewLoaded = delegate { };

        public HotReelsResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics,
                                      DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader,
                                      IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator,
                                      IHotReelsClientEvents hotReelsClientEvents)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _hotReelsClientEvents = hotReelsClientEvents;
            // Every download in the manager reaches the handler, which filters by _download
            // itself.
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            // Events before StartLoadingResource, or for other tasks, are ignored; states other
            // than Failed and Completed pass with no effect.
            if (_download == null || !_download.Equals(e.Task))
                return;

            if (e.State == DownloadState.Failed)
            {
                _hotReelsClientEvents.TrackDownloadHotReelsFailed(e.Task.Uri, DateTime.Now - _startDownloadTime);
            }
            else if (e.State == DownloadState.Completed)
            {
                _hotReelsClientEvents.TrackDownloadHotReelsSucceed(e.Task.Uri, DateTime.Now - _startDownloadTime);
                ViewLoaded();
            }
        }

        protected override DownloadTask CreateDownloadTask(CRMCampaignStateResponse popupInfo)
        {
            var uri = popupInfo.ResourceUrl;

            // With no resource URL no task is made, so _download stays null and all events are
            // ignored.
            if (uri == null)
                return null;

            uri = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(uri);
            // Only the last URI segment is kept, e.g. .../v2/banner.zip is cached as
            // $CACHE/HotReels/banner.zip.
            var destinationPath = Path.Combine("$CACHE", "HotReels",
                Path.GetFileName(uri));

            return new DownloadTask(new DownloadId(DownloadType, "1"), uri, destinationPath);
        }

        /// <summary>
        /// Left empty, so no start event is tracked; only success and failure are.
        /// </summary>
        protected override void TrackDownloadStarted(CRMCampaignStateResponse popupInfo)
        {
        }

        protected override string GetId(CRMCampaignStateResponse popupInfo)
        {
            return "1";
        }

        protected override string SceneName
        {
            get { return "sceneBanner.scene"; }
        }

        public override HotReelsIcon CreatePopupView(CRMCampaignStateResponse popupInfo)
        {
            // When the base yields no view, a factory-made icon is returned instead.
            var view = base.CreatePopupView(popupInfo)
                   ??  _viewFactory.CreateView<HotReelsIcon>(null);
            return view;
        }

        public override void StartLoadingResource(CRMCampaignStateResponse popupInfo)
        {
            // Set before the download starts so both tracked durations measure from here.
            _startDownloadTime = DateTime.Now;
            
            _download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        protected override string DownloadType
        {
            get { return "HOT_REELS"; }
        }
    }
}
