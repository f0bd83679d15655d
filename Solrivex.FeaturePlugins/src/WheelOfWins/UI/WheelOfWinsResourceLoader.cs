/*
 * Downloads the feature's marketing resource through the shared metered loader, keyed by the
 * feature state DTO. The resource's location comes straight from the state. The loader caches
 * under its own folder, loads a banner scene, and reports each download's outcome, with its URI
 * and duration, to the feature's client events.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsResourceLoader : SimpleMeteredResourceLoader<WheelOfWinsStateDTO, WheelOfWinsIcon>
    {
        private readonly IWheelOfWinsClientEvents _wheelOfWinsClientEvents;

        public WheelOfWinsResourceLoader(IWheelOfWinsClientEvents wheelOfWinsClientEvents, IDownloadManager downloadManager, IAnalyticsService analytics,
            DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _wheelOfWinsClientEvents = wheelOfWinsClientEvents;
        }

        /// <summary>
        /// The cache folder and scene name are fixed strings that the base loader reads to place
        /// files and pick the scene to load.
        /// </summary>
        protected override string CacheFolder { get { return "CRM_WoW"; } }
        protected override string SceneName { get { return "sceneBanner.scene"; } }

        /// <summary>
        /// The state's ResourceUrl is returned unchanged as the URI template; nothing is
        /// substituted here.
        /// </summary>
        protected override string GetUriTemplate(WheelOfWinsStateDTO popupInfo)
        {
            return popupInfo.ResourceUrl;
        }

        /// <summary>
        /// Both outcomes forward the task's URI and elapsed time to analytics. Neither override
        /// changes what the loader does next.
        /// </summary>
        protected override void DownloadFailed(IDownloadTask task, TimeSpan duration)
        {
            _wheelOfWinsClientEvents.DownloadIconFailed(task.Uri, duration);
        }

        protected override void DownloadSucceeded(IDownloadTask task, TimeSpan duration)
        {
            _wheelOfWinsClientEvents.DownloadIconSucceeded(task.Uri, duration);
        }
    }
}
