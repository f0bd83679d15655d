/*
 * Specializes the metered resource loader for plinko state. The base loader gets the lobby banner
 * scene name, a download URI taken from the state DTO's ResourceUrl, and the PLINKO cache folder.
 * Each download's outcome, success or failure, is forwarded to the plinko client events with the
 * task URI and the elapsed duration.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoResourceLoader : SimpleMeteredResourceLoader<PlinkoStateDTO, PlinkoIcon>
    {
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public PlinkoResourceLoader(
            IDownloadManager downloadManager,
            IAnalyticsService analytics,
            DownloadHelper downloadHelper, 
            IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            IPlinkoClientEvents plinkoClientEvents)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _plinkoClientEvents = plinkoClientEvents;
        }
        
        protected override string SceneName => "sceneLobbyBanner.scene";

        /// <summary>
        /// The DTO's URL is returned unchanged as the template; no placeholders are filled in here.
        /// </summary>
        protected override string GetUriTemplate(PlinkoStateDTO popupInfo) => popupInfo.ResourceUrl;

        protected override string CacheFolder => "PLINKO";
        
        protected override void DownloadFailed(IDownloadTask task, System.TimeSpan duration)
        {
            _plinkoClientEvents.DownloadIconFailed(task.Uri, duration);
        }

        protected override void DownloadSucceeded(IDownloadTask task, System.TimeSpan duration)
        {
            _plinkoClientEvents.DownloadIconSucceeded(task.Uri, duration);
        }
    }
}
