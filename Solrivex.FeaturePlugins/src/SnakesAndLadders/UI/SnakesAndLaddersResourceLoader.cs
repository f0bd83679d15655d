/*
 * Downloads the feature's banner resource into a fixed cache folder and creates its icon view.
 * StartLoadingResource records the start time and keeps its own download task before the base
 * class starts loading. A download-state listener is subscribed in the constructor and removed in
 * Dispose. That listener matches events against the stored task, reports failure or success with
 * the elapsed time, and raises ViewLoaded only on completion.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.Features.Common;
using System;
using System.IO;
using Solrivex.Network.Api.SnakesAndLadders.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersResourceLoader : PopupResourceLoader<SnakesAndLaddersStateDTO, SnakesAndLaddersIcon>, IDisposable
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;

        protected override string DownloadType => CacheFolder;
        protected override string SceneName => "sceneBanner.scene";

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action ViewLoaded = () => { };

        /// <summary>
        /// This serves both as the download type and as the cache subfolder name.
        /// </summary>
        private static string CacheFolder = "CRM_SnakesAndLadders";
        /// <summary>
        /// A fixed id, so every state shares one download id, both here and in GetId.
        /// </summary>
        private static string DownloadId = "1";

        private DateTime _startDownloadTime;
        private DownloadTask _download;

        public SnakesAndLaddersResourceLoader(IDownloadManager downloadManager
            , IAnalyticsService analytics
            , DownloadHelper downloadHelper
            , IDownloadResourceLoader downloadResourceLoader
            , IViewFactory viewFactory
            , IDownloadTaskCreator downloadTaskCreator
            , ISnakesAndLaddersClientEvents featureClientEvents) : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _featureClientEvents = featureClientEvents;
            // Dispose must be called to remove this subscription.
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }
        
        public override SnakesAndLaddersIcon CreatePopupView(SnakesAndLaddersStateDTO popupInfo)
        {
            var icon = base.CreatePopupView(popupInfo);
            // Falls back to a plain icon from the view factory when the base class returns none.
            if(icon == null)
            {
                icon = _viewFactory.CreateView<SnakesAndLaddersIcon>();
            }
            return icon;
        }

        public override void StartLoadingResource(SnakesAndLaddersStateDTO popupInfo)
        {
            _startDownloadTime = DateTime.Now;
            // Stored so that OnDownloadStateChanged can ignore events for any other task. The task
            // is null when the state has no resource URL.
            _download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        protected override DownloadTask CreateDownloadTask(SnakesAndLaddersStateDTO popupInfo)
        {
            string resourceUrl = popupInfo.ResourceUrl;
            if (resourceUrl == null)
                return null;

            resourceUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(resourceUrl);
            // The file name comes from the substituted URL. For example, a URL whose last segment
            // is banner.zip maps to $CACHE/CRM_SnakesAndLadders/banner.zip.
            string targetPath = Path.Combine("$CACHE", CacheFolder, Path.GetFileName(resourceUrl));
            return new DownloadTask(new DownloadId(DownloadType, DownloadId), resourceUrl, targetPath);
        }

        /// <summary>
        /// Left empty, so no start event is tracked here; timing is reported only when the download
        /// fails or completes.
        /// </summary>
        protected override void TrackDownloadStarted(SnakesAndLaddersStateDTO popupInfo)
        {
        }

        protected override string GetId(SnakesAndLaddersStateDTO popupInfo)
        {
            return DownloadId;
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            // Events for other tasks are ignored, and so is every event when no task was created.
            if (_download == null || !_download.Equals(e.Task))
                return;
 
            if (e.State == DownloadState.Failed)
            {
                _featureClientEvents.DownloadIconFailed(e.Task.Uri, DateTime.Now - _startDownloadTime);
                return;
            }

            // States other than Failed and Completed are ignored.
            if (e.State != DownloadState.Completed) 
                return;

            _featureClientEvents.DownloadIconSucceeded(e.Task.Uri, DateTime.Now - _startDownloadTime);
            ViewLoaded();
        }

        public void Dispose()
        {
            DownloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }
    }
}
