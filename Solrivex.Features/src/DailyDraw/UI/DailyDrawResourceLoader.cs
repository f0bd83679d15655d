/*
 * Downloads and builds the daily draw tile view. StartLoadingResource records a start time and a
 * matching download task before the base class begins loading. This lets the download state
 * handler recognise the task, report the elapsed time to analytics and raise ViewLoaded when the
 * download succeeds. CreatePopupView falls back to a default view, marked IsDefault, when the base
 * class returns none.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using System;
    using System.IO;

    using Solrivex.Common.Analytics;
    using Solrivex.Common.Downloading;
    using Solrivex.Common.Downloading.Icons;
    using Solrivex.Common.View;
    using Solrivex.Features.Common;
    using Solrivex.Features.DailyDraw.ClientEvents;
    using Solrivex.Network.Api.Payment.Dto;

    public class DailyDrawResourceLoader : PopupResourceLoader<DailyDrawDTO, DailyDrawView>
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IDailyDrawClientEvents _dailyDrawClientEvents;
        private DownloadTask _download;
        private DateTime _startDownloadTime;

        public event Action ViewLoaded = () => { };

        public DailyDrawResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator, IDailyDrawClientEvents dailyDrawClientEvents)
                : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _dailyDrawClientEvents = dailyDrawClientEvents;
            this.DownloadManager.DownloadStateChanged += this.OnDownloadStateChanged;
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            // Events for other downloads, and any that arrive before StartLoadingResource has run,
            // are ignored.
            if (_download == null || !_download.Equals(e.Task))
            {
                return;
            }

            if (e.State == DownloadState.Failed)
            {
                // The duration is measured from the latest StartLoadingResource call, and a failed
                // download raises no ViewLoaded.
                this._dailyDrawClientEvents.DownloadFailed(e.Task.Uri, DateTime.Now - _startDownloadTime);
            }
            else if (e.State == DownloadState.Completed)
            {
                this._dailyDrawClientEvents.DownloadCompleted(e.Task.Uri, DateTime.Now - _startDownloadTime);
                ViewLoaded();
            }
        }

        protected override DownloadTask CreateDownloadTask(DailyDrawDTO popupInfo)
        {
            var uri = popupInfo.ResourceUri;
            // A draw without a resource URI yields no task.
            if (uri == null)
            {
                return null;
            }

            // After template substitution, the file is placed in a DD folder under the cache root
            // and named after the URI's last segment. For example, .../pack/icon.zip becomes
            // $CACHE/DD/icon.zip. The download id is fixed, so every draw shares one id.
            uri = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(uri);
            var filename = Path.Combine("$CACHE", "DD", Path.GetFileName(uri));
            return new DownloadTask(new DownloadId(DownloadType, "1"), uri, filename);
        }

        protected override void TrackDownloadStarted(DailyDrawDTO popupInfo)
        {
        }

        /// <summary>
        /// Every draw maps to the same id, matching the fixed download id.
        /// </summary>
        protected override string GetId(DailyDrawDTO popupInfo)
        {
            return "1";
        }

        protected override string SceneName
        {
            get => "lobby_icon.scene";
        }

        public override DailyDrawView CreatePopupView(DailyDrawDTO popupInfo)
        {
            // DailyDrawPlugin compares the IsDefault flag set below to decide whether a tile needs
            // rebuilding.
            var result = base.CreatePopupView(popupInfo);
            if (result == null)
            {
                result = _viewFactory.CreateView<DailyDrawView>(null);
                result.IsDefault = true;
            }
            return result;
        }

        public override void StartLoadingResource(DailyDrawDTO popupInfo)
        {
            // The time and task are set before the base call, so a state change raised during that
            // call is already recognised.
            this._startDownloadTime = DateTime.Now;
            this._download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        protected override string DownloadType
        {
            get => "DAILY_DRAW";
        }
    }
}
