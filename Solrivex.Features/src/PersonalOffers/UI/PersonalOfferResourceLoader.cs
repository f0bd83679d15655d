/*
 * Builds personal offer popup views from a downloaded scene bundle and decides what to download.
 * The download task comes from the offer's background image, picked by screen resolution, stored
 * as $CACHE/PO/<offer id><url extension> and keyed by the PO type and offer id. Create methods ask
 * the base loader for a named scene inside the bundle and mostly fall back to an empty view from
 * the view factory or a default scene. Check methods build such a view and dispose it at once,
 * only to report whether the scene loads. The Download-prefixed and inbox methods await
 * DownloadResource before building.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Resources;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class PersonalOfferResourceLoader :
        PopupResourceLoader<PersonalOfferDTO, PersonalOfferView>,
        IPersonalOfferResourceLoader
    {
        /// <summary>
        /// Download type and cache folder name, shared by the task id, the local path and
        /// DownloadType.
        /// </summary>
        private const string TypePO = "PO";
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly IDownloadingTimeMeter _downloadingTimeMeter;
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;

        public PersonalOfferResourceLoader(IDownloadManager downloadManager,
            IAnalyticsService analytics,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            ICoordinateSystemInfoProvider coordinateSystemInfoProvider,
            IDownloadResourceLoader downloadResourceLoader,
            DownloadHelper downloadHelper,
            IDownloadingTimeMeter downloadingTimeMeter,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration) : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _downloadingTimeMeter = downloadingTimeMeter;
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
        }
        
        /// <summary>
        /// Returns null when the offer has no usable image, so no task exists for it.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(PersonalOfferDTO offer)
        {
            var url = GetResourceUrl(offer);
            if (url == null)
            {
                return null;
            }
            
            // For offer id 42 and a URL ending in bg.png this gives $CACHE/PO/42.png; a URL
            // without an extension gives $CACHE/PO/42.
            var localPath = Path.Combine("$CACHE", TypePO, offer.Id + Path.GetExtension(url));
            return new DownloadTask(new DownloadId(TypePO, offer.Id.ToString()), url, localPath);
        }

        public string GetResourceUrl(PersonalOfferDTO offer)
        {
            var image = GetPersonalOfferImage(offer);
            if (image == null)
            {
                return null;
            }
            
            // The image's BackgroundImage is a template that the download task creator turns into
            // the final URL.
            return _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(image.BackgroundImage);
        }

        /// <summary>
        /// Picks an image in three passes: first one whose Resolution equals the coordinate system
        /// height as text (height 1080 matches "1080"), else the first marked default, else the
        /// first in the list. A null offer, a null list or an empty list gives null.
        /// </summary>
        private PersonalOfferImageDTO GetPersonalOfferImage(PersonalOfferDTO offer)
        {
            if (offer == null || offer.ImageList == null)
            {
                return null;
            }

            foreach (var image in offer.ImageList)
            {
                if (image.Resolution == _coordinateSystemInfoProvider.CoordinateSystemHeight.ToString())
                {
                    return image;
                }
            }

            foreach (var image in offer.ImageList)
            {
                if (image.Resolution == "default")
                {
                    return image;
                }
            }

            return offer.ImageList.Count > 0 ? offer.ImageList[0] : null;
        }

        protected override void TrackDownloadStarted(PersonalOfferDTO offer)
        {
            // Builds a fresh task with the same id and path that CreateDownloadTask gives, and the
            // meter reports the elapsed time as whole milliseconds in a POLoadingTimeEvent.
            var task = CreateDownloadTask(offer);
            _downloadingTimeMeter.StartMetering(task, t =>
                Analytics.TrackEvent(new POLoadingTimeEvent((int)t.TotalMilliseconds, 
                    PersonalOfferContext.POInitiator, offer).WithParams(offer)));
        }

        protected override string GetId(PersonalOfferDTO offer)
        {
            return offer.Id.ToString();
        }

        protected override string DownloadType => TypePO;

        public override PersonalOfferView CreatePopupView(PersonalOfferDTO offer)
        {
            // When the base loader gives no view, an empty view is created from the factory with a
            // null root.
            return base.CreatePopupView(offer) ?? _viewFactory.CreateView<PersonalOfferView>(null);
        }

        /// <summary>
        /// True only when the offer is loaded and the base loader can build its popup view; the
        /// view is disposed right away because it is built only as a check.
        /// </summary>
        public bool CheckOfferScene(PersonalOfferDTO offer)
        {
            if (!IsLoaded(offer))
            {
                return false;
            }
            
            var view = base.CreatePopupView(offer);
            if (view == null)
            {
                return false;
            }
            
            view.Dispose();

            return true;
        }
        
        public bool CheckOfferSceneForBanner(PersonalOfferDTO offer)
        {
            if (!IsLoaded(offer))
            {
                return false;
            }
            
            // Same probe as CheckOfferScene but for the banner icon, built from scene.scene as
            // CreatePersonalOfferIcon does.
            var view = InnerCreatePopupView<PersonalOfferIcon>(offer, "scene.scene");
            if (view == null)
            {
                return false;
            }
            
            view.Dispose();

            return true;
        }
        
        public async Task<MultiPersonalOfferWithScrollView> DownloadAndCreateMultiPersonalOfferWithScroll(
            PersonalOfferDTO offer)
        {
            await DownloadResource(offer).ConfigureAwait(false);
            // Falls back to a factory view when the bundle's scene.scene cannot be built.
            return InnerCreatePopupView<MultiPersonalOfferWithScrollView>(offer, "scene.scene") ??
                   _viewFactory.CreateView<MultiPersonalOfferWithScrollView>(null);
        }

        public async Task<MultiPersonalOfferWithoutScrollView> DownloadAndCreateMultiPersonalOfferWithoutScroll(
            PersonalOfferDTO offer)
        {
            await DownloadResource(offer).ConfigureAwait(false);
            // Unlike the scroll variant there is no factory fallback, so this returns null when
            // the scene cannot be built.
            return InnerCreatePopupView<MultiPersonalOfferWithoutScrollView>(offer, "scene.scene");
        }
        
        /// <summary>
        /// For itemIndex 2 this tries sceneItem2.scene, then the shared sceneItem.scene, then an
        /// empty factory view.
        /// </summary>
        public MultiPersonalOfferItemView CreateMultiPersonalOfferItem(PersonalOfferDTO offer, int itemIndex)
        {
            var multiPersonalOfferItemView = InnerCreatePopupView<MultiPersonalOfferItemView>(offer, $"sceneItem{itemIndex}.scene", false);
            if (multiPersonalOfferItemView == null)
            {
                multiPersonalOfferItemView = InnerCreatePopupView<MultiPersonalOfferItemView>(offer, "sceneItem.scene");
            }
            return multiPersonalOfferItemView ?? _viewFactory.CreateView<MultiPersonalOfferItemView>(null);
        }
        
        /// <summary>
        /// Mirrors CreateMultiPersonalOfferItem's lookup order without the factory fallback and
        /// disposes the view once found; false when the offer is not loaded or neither scene
        /// builds.
        /// </summary>
        public bool CheckMultiPersonalOfferItem(PersonalOfferDTO offer, int itemIndex)
        {
            if (!IsLoaded(offer))
            {
                return false;
            }
            var view = InnerCreatePopupView<MultiPersonalOfferItemView>(offer, $"sceneItem{itemIndex}.scene", false);
            if (view == null)
            {
                view = InnerCreatePopupView<MultiPersonalOfferItemView>(offer, "sceneItem.scene");
            }
            
            if (view == null)
            {
                return false;
            }

            view.Dispose();

            return true;
        }


        public PoPageIndicatorView CreateMultiPersonalOfferIndicator(PersonalOfferDTO offer)
        {
            // Page indicator scene, built without awaiting a download, with a factory fallback.
            return InnerCreatePopupView<PoPageIndicatorView>(offer, "scenePageIndicator.scene", false) ?? _viewFactory.CreateView<PoPageIndicatorView>(null);
        }

        public async Task<InboxPersonalOfferView> CreateInboxPersonalOfferView(PersonalOfferDTO offer)
        {
            await DownloadResource(offer).ConfigureAwait(false);
            // No fallback view, so a missing sceneInbox.scene yields null;
            // CreateInboxMultiplePersonalOfferView reads the same scene file.
            return InnerCreatePopupView<InboxPersonalOfferView>(offer, "sceneInbox.scene");
        }
        
        public PersonalOfferIcon CreatePersonalOfferIcon(PersonalOfferDTO offer)
        {
            // Synchronous: it does not download first and builds only from what is already loaded.
            return InnerCreatePopupView<PersonalOfferIcon>(offer, "scene.scene") ?? _viewFactory.CreateView<PersonalOfferIcon>(null);
        }
        
        public async Task<InboxMultiplePersonalOfferView> CreateInboxMultiplePersonalOfferView(PersonalOfferDTO offer)
        {
            await DownloadResource(offer).ConfigureAwait(false);
            return InnerCreatePopupView<InboxMultiplePersonalOfferView>(offer, "sceneInbox.scene");
        }

        public Node CreateInboxExtraPurchaseItemView(PersonalOfferDTO offer, string extraPurchaseItemName)
        {
            // Looks for <name>_inbox.scene, so a name of coins gives coins_inbox.scene; null is
            // returned when it is missing.
            var inboxExtraPurchaseItemNode = InnerCreatePopupView<Node>(offer, extraPurchaseItemName + "_inbox.scene", false);
            return inboxExtraPurchaseItemNode;
        }

        public Node CreateExtraPurchaseItemView(PersonalOfferDTO offer, string extraPurchaseItemName)
        {
            var extraPurchaseItemNode = InnerCreatePopupView<Node>(offer, extraPurchaseItemName + ".scene", false);
            if (extraPurchaseItemNode == null)
            {
                // A missing <name>.scene falls back to the scene loader configuration's default
                // under the personalOffer.bundleItem key and this name.
                extraPurchaseItemNode = _sceneLoaderConfiguration.LoadDefaultScene("personalOffer.bundleItem", extraPurchaseItemName);
            }
            return extraPurchaseItemNode;
        }
    }
}
