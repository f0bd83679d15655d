/*
 * Resource loader for the GIFT_FEED_INFO download type that creates gift feed item views from
 * scene files. Both creators pass the popup info to the base InnerCreatePopupView together with a
 * scene name and true. The Gaby view uses sceneGiftFeedGaby.scene and the legacy view uses
 * sceneGiftFeedLegacy.scene. The base class does the downloading, analytics and view creation with
 * the injected services.
 */
using MetroLog;
using Newtonsoft.Json;
using Solrivex.Common.Analytics;
using System;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Inbox.UI.Views.CollectGifts;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GiftFeedInfoResourceLoader : AbstractResourceLoader<GiftFeedInfoView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GiftFeedInfoResourceLoader");

        protected override string DownloadType => "GIFT_FEED_INFO";

        public GiftFeedInfoResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator) 
			: base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
        }
		
        public GabyGiftFeedItemView CreateGiftFeedItemView(String popupInfo)
        {
            return InnerCreatePopupView<GabyGiftFeedItemView>(popupInfo, "sceneGiftFeedGaby.scene", true);
        }
        
        public LegacyGiftFeedItemView CreateLegacyGiftFeedItemView(String popupInfo)
        {
            return InnerCreatePopupView<LegacyGiftFeedItemView>(popupInfo, "sceneGiftFeedLegacy.scene", true);
        }
	}
}
