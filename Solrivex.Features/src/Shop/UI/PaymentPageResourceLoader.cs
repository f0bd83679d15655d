/*
 * Downloads a payment page's background image and builds its shop views from named scene files,
 * with a default view for each when the named scene yields nothing. CreateDownloadTask picks one
 * image from the page, preferring one whose resolution matches the screen height, then "default",
 * then the first in the list. It derives both the download URL and the cache path from that image,
 * and TrackDownloadStarted reuses the URL in a loading-time analytics event.
 * DownloadAndCreateShopView awaits that download before building the main view, picking its scene
 * by display aspect. The other factory methods try a specific scene, then a factory-made or
 * configured default.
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
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using System.Linq;

namespace Solrivex.Features.Shop.UI
{
    public class PaymentPageResourceLoader : PopupResourceLoader<PaymentPageDTO, ShopView>, IPaymentPageResourceLoader
    {
        private const string BundleItemsSceneName = "sceneBundle.scene";
        private const string ContinuesPurchaseSceneName = "sceneContinuesPurchase.scene";
        private const string MgapSceneName = "sceneMGAP.scene";
        private const string SaleSceneName = "sceneSale.scene";
        private const string TurboWinSceneName = "sceneTurbo.scene";
        /// <summary>
        /// The placeholder takes the aspect hint, so the hint "Wide" gives "sceneWide.scene" and an
        /// empty hint gives "scene.scene".
        /// </summary>
        private const string SceneNameWithAspect = "scene{0}.scene";

        /// <summary>
        /// Serves both as the DownloadId type and as the DownloadType value.
        /// </summary>
        private const string TypeCompensation = "PAYMENT_PAGE";

        private readonly IAnalyticsService _analytics;
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IDisplayConfiguration _displayConfiguration;

        public PaymentPageResourceLoader(
            IDownloadManager downloadManager,
            IAnalyticsService analytics,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            ICoordinateSystemInfoProvider coordinateSystemInfoProvider,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IDisplayConfiguration displayConfiguration)
            : base(
                  downloadManager,
                  analytics,
                  downloadHelper,
                  downloadResourceLoader
                  )
        {
            _analytics = analytics;
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _displayConfiguration = displayConfiguration;
        }

        /// <summary>
        /// Returns null when the page has no usable image, so callers must handle a missing task.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(PaymentPageDTO page)
        {
            var paymentPageImageDTO = GetPaymentPageImage(page);
            if (paymentPageImageDTO == null) return null;
            var backgroundUrl = _downloadTaskCreator
                .SubstituteUrlTemplateForPopupResource(paymentPageImageDTO.BackgroundImage);

            // For page Id 42 and a URL ending in ".png", the cache path is
            // "$CACHE/Payment_page/42.png", using the platform's path separator.
            var cachePath = Path.Combine("$CACHE", "Payment_page", page.Id + Path.GetExtension(backgroundUrl));

            return new DownloadTask(new DownloadId(TypeCompensation, page.Id.ToString()), backgroundUrl, cachePath);
        }

        /// <summary>
        /// Tries three passes in priority order; returns null for a null page, a null list, or an
        /// empty list.
        /// </summary>
        private PaymentPageImageDTO GetPaymentPageImage(PaymentPageDTO paymentPage)
        {
            if (paymentPage == null || paymentPage.ImageList == null) return null;
            foreach (var i in paymentPage.ImageList)
            {
                // Compares against the height's string form with ordinal string equality, so a
                // height of 1080 matches only a Resolution of exactly "1080".
                if (i.Resolution == _coordinateSystemInfoProvider.CoordinateSystemHeight.ToString()) return i;
            }
            foreach (var i in paymentPage.ImageList)
            {
                if (i.Resolution == "default") return i;
            }
            // No match on height or "default" falls back to the first image.
            if (paymentPage.ImageList.Count > 0) return paymentPage.ImageList[0];
            return null;
        }

        protected override void TrackDownloadStarted(PaymentPageDTO page)
        {
            // Rebuilds the task only to read its URL; pages without an image produce no event.
            var downloadTask = CreateDownloadTask(page);
            if (downloadTask == null) return;

            var firstPaymentOption = page.PaymentOptions.FirstOrDefault();
            // An empty option list reports an empty type string.
            var paymentOptionType = firstPaymentOption != null ? firstPaymentOption.Type : string.Empty;
            // The loading time is the current timestamp minus the one stored when the payment page
            // started.
            _analytics.TrackEvent(new PPLoadingTimeEvent(TrackEventUtil.GetTimeStamp() - TrackEventUtil.StartPaymentPage,
                TrackEventUtil.PPInitiator, page.Id, paymentOptionType, downloadTask.Uri)
                .WithInAppId(TrackEventUtil.PPInitiatorId));
        }

        protected override string GetId(PaymentPageDTO page)
        {
            return page.Id.ToString();
        }

        protected override string DownloadType
        {
            get { return TypeCompensation; }
        }

        public async Task<ShopView> DownloadAndCreateShopView(PaymentPageDTO popupInfo)
        {
            // With ConfigureAwait(false), the view creation below may continue on a different
            // thread from the caller's.
            await DownloadResource(popupInfo).ConfigureAwait(false);
            return TryToCreateShopViewByAspect(popupInfo);
        }

        private ShopView TryToCreateShopViewByAspect(PaymentPageDTO popupInfo)
        {
            var nearestAspect = _displayConfiguration.GetNearestAspect();
            var aspectHint = String.Empty;

            // Aspects without a hint keep the empty hint, so the first attempt uses "scene.scene".
            if (ViewInfo.AspectHints.ContainsKey(nearestAspect))
                aspectHint = ViewInfo.AspectHints[nearestAspect];

            var aspectSceneName = String.Format(SceneNameWithAspect, aspectHint);

            var shopView = InnerCreatePopupView<ShopView>(popupInfo, aspectSceneName);
            // The retry with SceneName happens only when a hint was found; with no hint a failed
            // first attempt goes straight to the factory view.
            if (shopView == null && !String.IsNullOrEmpty(aspectHint))
                shopView = InnerCreatePopupView<ShopView>(popupInfo, SceneName, true);

            // A factory-created view is returned whenever both scene attempts yield null, so this
            // method does not return null on that path.
            return shopView ?? _viewFactory.CreateView<ShopView>();
        }

        public ShopBundleItemsView CreateBundleItemsView(PaymentPageDTO popupInfo)
        {
            // Each Create*View method below follows the same pattern: its fixed scene first, then
            // a view from the view factory.
            var view = InnerCreatePopupView<ShopBundleItemsView>(popupInfo, BundleItemsSceneName) ?? _viewFactory.CreateView<ShopBundleItemsView>();
            return view;
        }

        public ShopContinuesPurchaseView CreateContinuesPurchaseView(PaymentPageDTO popupInfo)
        {
            var view = InnerCreatePopupView<ShopContinuesPurchaseView>(popupInfo, ContinuesPurchaseSceneName) ?? _viewFactory.CreateView<ShopContinuesPurchaseView>();
            return view;
        }

        public ShopMgapView CreateMgapView(PaymentPageDTO popupInfo)
        {
            var view = InnerCreatePopupView<ShopMgapView>(popupInfo, MgapSceneName) ??_viewFactory.CreateView<ShopMgapView>();
            return view;
        }

        public ShopSaleView CreateSaleView(PaymentPageDTO popupInfo)
        {
            var view = InnerCreatePopupView<ShopSaleView>(popupInfo, SaleSceneName) ??_viewFactory.CreateView<ShopSaleView>();
            return view;
        }

        public ShopTurboWinView CreateTurboWinView(PaymentPageDTO popupInfo)
        {
            var view = InnerCreatePopupView<ShopTurboWinView>(popupInfo, TurboWinSceneName) ?? _viewFactory.CreateView<ShopTurboWinView>();
            return view;
        }

        public Pulse.Scene.Node CreateBundleItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName)
        {
            // An item named "gold" loads "gold.scene", falling back to the
            // "paymentPage.bundleItem" default scene for "gold".
            return CreateItemBySceneName(popupInfo, extraPurchaseItemName, "paymentPage.bundleItem", extraPurchaseItemName);
        }

        public Pulse.Scene.Node CreateTooltipItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName)
        {
            // The "_tooltip" suffix gives "gold_tooltip.scene" for "gold"; the default scene still
            // receives the plain item name.
            return CreateItemBySceneName(popupInfo, extraPurchaseItemName + "_tooltip", "paymentPage.bundleTooltip", extraPurchaseItemName);
        }

        public Pulse.Scene.Node CreateSingleTooltipItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName)
        {
            return CreateItemBySceneName(popupInfo, extraPurchaseItemName + "_tooltip_single", "paymentPage.singleTooltip", extraPurchaseItemName);
        }


        public Pulse.Scene.Node CreateBoosterPageItemView(PaymentPageDTO popupInfo, ExtraPurchaseItemDTO extraPurchaseItem)
        {
            var itemType = extraPurchaseItem.Type;

            // Compensation items are keyed by their "currencyType" extra parameter, with Type
            // passed as the fallback value; for currencyType "coins" this loads
            // "coins_booster_page.scene" or the default scene for "coins".
            if (extraPurchaseItem.Type == "compensation")
                itemType = extraPurchaseItem.TryGetExtraParam<string>("currencyType", itemType);

            return CreateItemBySceneName(popupInfo, itemType + "_booster_page", "paymentPage.wheelBundleItem", itemType);
        }

        private Pulse.Scene.Node CreateItemBySceneName(PaymentPageDTO popupInfo, string sceneName, string sceneType, string itemType)
        {
            // The ".scene" extension is appended here, so callers pass bare names.
            var node = InnerCreatePopupView<Pulse.Scene.Node>(popupInfo, sceneName + ".scene");

            if (node == null)
                node = _defaultSceneLoaderConfiguration.LoadDefaultScene(sceneType, itemType);

            return node;
        }
    }
}
