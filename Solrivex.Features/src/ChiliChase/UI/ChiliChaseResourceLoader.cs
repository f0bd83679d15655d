/*
 * Loads the Chili Chase popup resource and builds the lobby icon view. It records the task and
 * start time when loading begins. It then listens to the download manager and reacts only to
 * events for that task: failure or completion is reported with the elapsed time, and completion
 * also raises ViewLoaded. Resources use a single fixed id and are cached under a Chili Chase
 * folder.
 */
using System;
using System.IO;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.Common;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseResourceLoader : PopupResourceLoader<ChiliChaseConfigAndStateResponse, ChiliChaseIcon>
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        /// <summary>
        /// The task built at load start. Download events are matched against it with Equals.
        /// </summary>
        private DownloadTask _download;
        /// <summary>
        /// Used to compute the elapsed time reported on failure or success.
        /// </summary>
        private DateTime _startDownloadTime;

        /// <summary>
        /// The empty default handler means Invoke works even when no subscriber is attached.
        /// </summary>
        public event Action ViewLoaded = () => {};

        public ChiliChaseResourceLoader(IDownloadManager downloadManager, 
            IAnalyticsService analytics, 
            DownloadHelper downloadHelper, 
            IDownloadResourceLoader downloadResourceLoader, 
            IViewFactory viewFactory, 
            IDownloadTaskCreator downloadTaskCreator,
            IChiliChaseClientEvents chiliChaseClientEvents) : 
                base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _chiliChaseClientEvents = chiliChaseClientEvents;
            // The subscription is made in the constructor, so events can arrive before any load
            // starts. _download being null filters those out.
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs e)
        {
            if ((_download == null) || !_download.Equals(e.Task))
                return;

            // Only the Failed and Completed states are acted on; any other state is ignored.
            // ViewLoaded fires only on completion.
            if (e.State == DownloadState.Failed)
            {
                _chiliChaseClientEvents.DownloadFailed(e.Task.Uri, DateTime.Now - _startDownloadTime);
            }
            else if (e.State == DownloadState.Completed)
            {
                _chiliChaseClientEvents.DownloadSuccess(e.Task.Uri, DateTime.Now - _startDownloadTime);
                ViewLoaded.Invoke();
            }
        }

        /// <summary>
        /// A null ResourceUrl produces no task.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(ChiliChaseConfigAndStateResponse popupInfo)
        {
            var url = popupInfo.ResourceUrl;
            if (url == null)
                    return null;

            url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(url);
            // The file name comes from the URL after template substitution. For example,
            // ".../assets/cc.zip" is stored as "$CACHE/CC/cc.zip".
            var destinationPath = Path.Combine("$CACHE", "CC", Path.GetFileName(url));
            // The fixed id "1" pairs with GetId, so every call maps to the same download identity.
            return new DownloadTask(new DownloadId(DownloadType, "1"), url, destinationPath);
        }
        
        /// <summary>
        /// Left empty. Start timing is kept in StartLoadingResource instead.
        /// </summary>
        protected override void TrackDownloadStarted(ChiliChaseConfigAndStateResponse popupInfo)
        {
        }
        
        protected override string GetId(ChiliChaseConfigAndStateResponse popupInfo) => "1";
        protected override string SceneName => "sceneChiliChase.scene";

        public override ChiliChaseIcon CreatePopupView(ChiliChaseConfigAndStateResponse popupInfo)
        {
            // If the base builds no view, a ChiliChaseIcon is created with a null root, so callers
            // always receive a view.
            var result = base.CreatePopupView(popupInfo);
            if (result == null)
            {
                result = _viewFactory.CreateView<ChiliChaseIcon>(null);
            }

            return result;
        }

        public override void StartLoadingResource(ChiliChaseConfigAndStateResponse popupInfo)
        {
            // The time and task are set before the base starts loading, so a state change raised
            // during that call can already be matched and timed.
            _startDownloadTime = DateTime.Now;
            _download = CreateDownloadTask(popupInfo);
            base.StartLoadingResource(popupInfo);
        }

        protected override string DownloadType => "CHILI_CHASE";
    }
}
