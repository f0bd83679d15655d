/*
 * Serves as the base for popup resource loaders that download one file per popup into a cache
 * folder and measure how long the download takes. StartLoadingResource records the start time and
 * builds a DownloadTask. That task is then matched against the download manager's state-change
 * events. On failure or completion, subclasses get the elapsed time through overridable hooks, and
 * completion also raises ViewLoaded. The constructor subscribes to the manager and Dispose
 * unsubscribes. Views come from the base loader and fall back to the view factory unless
 * OnlyCustomView is true.
 */
using System;
using System.IO;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public abstract class SimpleMeteredResourceLoader<TPopupInfo, TView> : PopupResourceLoader<TPopupInfo, TView>, IDisposable
        where TView : Node, IDisposable
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        /// <summary>
        /// Initialized with an empty delegate so Invoke needs no null check.
        /// </summary>
        public event Action ViewLoaded = delegate {  };

        private DateTime _startDownloadTime;
        private DownloadTask _download;

        protected abstract string GetUriTemplate(TPopupInfo popupInfo);
        protected abstract string CacheFolder { get; }

        protected SimpleMeteredResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator) : base(downloadManager, analytics, downloadHelper,
            downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        public override TView CreatePopupView(TPopupInfo popupInfo)
        {
            var view = base.CreatePopupView(popupInfo);
            if (view == null && !OnlyCustomView)
                view = _viewFactory.CreateView<TView>();

            return view;
        }

        public virtual bool OnlyCustomView => false;

        public override void StartLoadingResource(TPopupInfo popupInfo)
        {
            _startDownloadTime = DateTime.Now;
            // Kept so that events for other tasks can be told apart through Equals.
            _download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        protected override DownloadTask CreateDownloadTask(TPopupInfo popupInfo)
        {
            var uri = GetUriTemplate(popupInfo);
            // A null template means no download task, and the state handler then ignores every
            // event.
            if (uri == null)
                return null;
            
            uri = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(uri);
            // For example, a substituted uri ending in banner.png with CacheFolder "offers" gives
            // $CACHE/offers/banner.png, built with the platform's path separator.
            var downloadFilePath = Path.Combine("$CACHE", CacheFolder, Path.GetFileName(uri));
            
            return new DownloadTask(new DownloadId(DownloadType, GetId(popupInfo)), uri, downloadFilePath);
        }

        /// <summary>
        /// The cache folder name doubles as the download type.
        /// </summary>
        protected override string DownloadType => CacheFolder;

        protected override string GetId(TPopupInfo popupInfo)
        {
            // Every popup gets the same id, so within one loader the DownloadId depends only on
            // DownloadType.
            return "1";
        }

        /// <summary>
        /// Overridden empty, so no start event is tracked here.
        /// </summary>
        protected override void TrackDownloadStarted(TPopupInfo popupInfo)
        {
        }

        protected virtual void DownloadFailed(IDownloadTask task, TimeSpan duration)
        {
        }

        protected virtual void DownloadSucceeded(IDownloadTask task, TimeSpan duration)
        {
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            // Events for any other task, or events arriving before a download started, are
            // ignored.
            if (_download == null || !_download.Equals(e.Task))
            {
                return;
            }

            if (e.State == DownloadState.Failed)
            {
                DownloadFailed(e.Task, DateTime.Now - _startDownloadTime);
            }
            else
            {
                // States other than Failed and Completed are ignored.
                if (e.State != DownloadState.Completed)
                    return;
                
                // Durations use the wall clock from DateTime.Now.
                DownloadSucceeded(e.Task, DateTime.Now - _startDownloadTime);
                // Raised only on success, after the subclass hook.
                ViewLoaded.Invoke();
            }
        }

        public void Dispose()
        {
            DownloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }
    }
}
