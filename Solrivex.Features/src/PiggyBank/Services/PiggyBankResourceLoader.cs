/*
 * Chooses and builds the piggy bank popup view, downloading a custom scene package when one is
 * configured. CreateDownloadTask picks the scene URL, and CreatePopupView uses it as a test. With
 * no URL it builds a plain view from the view factory; otherwise it loads the scene named by
 * GetSceneName and wraps it in the view type that matches the continuous purchase data or the
 * active promotion. GetSceneName, CreatePopupView and CreateDefaultPopup repeat one decision
 * order, so a change to one must be mirrored in the others.
 */
using System.IO;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.Services
{
    public class PiggyBankResourceLoader : PopupResourceLoader<PiggyBankInfoDTO, Node>, IPiggyBankResourceLoader
    {
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private const string DefaultSceneName = "scene.scene";
        private const string CollectMoreSceneName = "sceneMoreCoins.scene";
        private const string PriceDiscountSceneName = "sceneSale.scene";
        private const string SaveMoreSceneName = "scenePiggyRush.scene";
        private const string InitialBalanceMoreSceneName = "sceneRocketPiggy.scene";
        /// <summary>
        /// The continuous purchase popup reuses the collect-more scene file.
        /// </summary>
        private const string PurchaseContinueSceneName = CollectMoreSceneName;

        public PiggyBankResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics,
            DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader,
            IClientProperties clientProperties, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator, ITopButtonsProvider topButtonsProvider, IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _topButtonsProvider = topButtonsProvider;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
        }

        protected override DownloadTask CreateDownloadTask(PiggyBankInfoDTO popupInfo)
        {
            // A continuous purchase offer's own scene URL takes priority; otherwise the client
            // property is used. A null or whitespace result means there is no custom scene and no
            // task.
            string customUrl = popupInfo.PiggyBankContinuousPurchase != null ? popupInfo.PiggyBankContinuousPurchase.CurrentSceneUrlForPiggyBank : _clientProperties.Get<string>("piggyBank.customScene");
            if (string.IsNullOrWhiteSpace(customUrl))
            {
                return null;
            }

            string url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(customUrl);

            // The package is cached under $CACHE/Piggy by its file name, and the download id uses
            // that name without its extension. For a URL ending in pack.zip, the file is
            // $CACHE/Piggy/pack.zip and the id name is pack.
            string filePath = Path.Combine("$CACHE", "Piggy", Path.GetFileName(url));
            var downloadTask = new DownloadTask(new DownloadId(DownloadType, Path.GetFileNameWithoutExtension(url)), url, filePath);

            return downloadTask;
        }

        /// <summary>
        /// Download start is not tracked for this popup.
        /// </summary>
        protected override void TrackDownloadStarted(PiggyBankInfoDTO popupInfo)
        {
            //nothing to do
        }

        public override Node CreatePopupView(PiggyBankInfoDTO popupInfo)
        {
            // The task is built here only to learn whether a custom scene URL exists, and this
            // method does not start it.
            if (CreateDownloadTask(popupInfo) == null)
            {
                return CreateDefaultPopup(popupInfo);
            }

            var promotion = popupInfo.GetActivePromotion();
            Node result = null;
            // Continuous purchase wins over any promotion: the raw scene node is wrapped in
            // PiggyBankPurchaseContinueView, and GetSceneName returns sceneMoreCoins.scene for it.
            if (popupInfo.PiggyBankContinuousPurchase != null)
            {
                var node = InnerCreatePopupView<Node>(popupInfo, GetSceneName(popupInfo));
                result = new PiggyBankPurchaseContinueView(node);
            }
            else if (promotion == null)
            {
                result = InnerCreatePopupView<PiggyBankView>(popupInfo, GetSceneName(popupInfo));
            }
            else
            {
                switch (promotion.PromotionTypeEnum())
                {
                    case PiggyPromotion.None:
                        result = InnerCreatePopupView<PiggyBankView>(popupInfo, GetSceneName(popupInfo));
                        break;
                    case PiggyPromotion.CollectMore:
                        result = InnerCreatePopupView<PiggyBankMoreCoinsPromotionView>(popupInfo, GetSceneName(popupInfo));
                        break;
                    case PiggyPromotion.PriceDiscount:
                        result = InnerCreatePopupView<PiggyBankSaleView>(popupInfo, GetSceneName(popupInfo));
                        break;
                    case PiggyPromotion.SaveMore:
                        // A high-roller-only promotion outside the high roller room falls back to
                        // the plain view. For example, HighRollerOnly true while IsHighRollerRoom
                        // is false gives PiggyBankView and scene.scene, which matches
                        // GetSceneName. A null HighRollerOnly counts as not restricted.
                        if (promotion.HighRollerOnly == true && !_topButtonsProvider.TopButtons.IsHighRollerRoom)
                        {
                            result = InnerCreatePopupView<PiggyBankView>(popupInfo, GetSceneName(popupInfo));
                        }
                        else
                        {
                            result = InnerCreatePopupView<PiggyBankRushPromotionView>(popupInfo, GetSceneName(popupInfo));
                        }
                        break;
                    case PiggyPromotion.InitialBalanceMore:
                        result = InnerCreatePopupView<PiggyBankInitialBalanceMoreView>(popupInfo, GetSceneName(popupInfo));
                        break;
                    default:
                        result = InnerCreatePopupView<PiggyBankView>(popupInfo, GetSceneName(popupInfo));
                        break;
                }
            }

            // A null result from loading the scene falls back to the factory-built view for the
            // same promotion.
            if (result == null)
            {
                return CreateDefaultPopup(popupInfo);
            }
            
            return result;
        }

        /// <summary>
        /// Loads any named scene from the downloaded package, appending the .scene extension. When
        /// that yields null, it asks the default scene loader configuration for a built-in scene by
        /// scene type and item type.
        /// </summary>
        public Node CreateItemBySceneName(PiggyBankInfoDTO popupInfo, string sceneName, string sceneType, string itemType)
        {
            var node = InnerCreatePopupView<Node>(popupInfo, $"{sceneName}.scene", false);
            if (node == null)
            {
                node = _defaultSceneLoaderConfiguration.LoadDefaultScene(sceneType, itemType);
            }
            return node;
        }

        /// <summary>
        /// Maps the same state as CreatePopupView to a scene file name. Any promotion type without
        /// its own case uses scene.scene.
        /// </summary>
        private string GetSceneName(PiggyBankInfoDTO popupInfo)
        {
            var promotion = popupInfo.GetActivePromotion();
            if (popupInfo.PiggyBankContinuousPurchase != null)
            {
                return PurchaseContinueSceneName;
            }
            if (promotion == null)
            {
                return DefaultSceneName;
            }

            switch (promotion.PromotionTypeEnum())
            {
                case PiggyPromotion.CollectMore:
                    return CollectMoreSceneName;
                case PiggyPromotion.PriceDiscount:
                    return PriceDiscountSceneName;
                case PiggyPromotion.SaveMore:
                    if (promotion.HighRollerOnly == true && !_topButtonsProvider.TopButtons.IsHighRollerRoom)
                    {
                        return DefaultSceneName;
                    }
                    return SaveMoreSceneName;
                case PiggyPromotion.InitialBalanceMore:
                    return InitialBalanceMoreSceneName;
            }

            return DefaultSceneName;
        }

        /// <summary>
        /// Builds a view from the view factory with no downloaded scene, following the same
        /// promotion choice as CreatePopupView. It has no continuous purchase case, so that popup
        /// gets its promotion's view or PiggyBankView.
        /// </summary>
        private Node CreateDefaultPopup(PiggyBankInfoDTO popupInfo)
        {
            var promotion = popupInfo.GetActivePromotion();
            if (promotion == null)
            {
                return _viewFactory.CreateView<PiggyBankView>();
            }

            switch (promotion.PromotionTypeEnum())
            {
                case PiggyPromotion.None:
                    return _viewFactory.CreateView<PiggyBankView>();
                case PiggyPromotion.CollectMore:
                    return _viewFactory.CreateView<PiggyBankMoreCoinsPromotionView>();
                case PiggyPromotion.PriceDiscount:
                    return _viewFactory.CreateView<PiggyBankSaleView>();
                case PiggyPromotion.SaveMore:
                    if (promotion.HighRollerOnly == true && !_topButtonsProvider.TopButtons.IsHighRollerRoom)
                    {
                        return _viewFactory.CreateView<PiggyBankView>();
                    }
                    return _viewFactory.CreateView<PiggyBankRushPromotionView>();
                case PiggyPromotion.InitialBalanceMore:
                    return _viewFactory.CreateView<PiggyBankInitialBalanceMoreView>();
            }

            return _viewFactory.CreateView<PiggyBankView>();
        }

        /// <summary>
        /// The popup id and the download type share the value PIGGY.
        /// </summary>
        protected override string GetId(PiggyBankInfoDTO popupInfo)
        {
            return "PIGGY";
        }

        protected override string DownloadType => "PIGGY";
    }
}
