/*
 * Chooses and builds the inbox view for a piggy bank. A scene URL comes from the
 * continuous-purchase data when it is present, and from the piggyBank.customScene client property
 * otherwise. CreateDownloadTask turns that URL into a task cached under $CACHE/Piggy, and a null
 * task means a factory-made view is used without any download. When a URL exists, CreatePopupView
 * picks the view type, and GetSceneName picks the scene, by the same branching: continuous
 * purchase first, then no active promotion, then CollectMore versus every other promotion. A null
 * from the base InnerCreatePopupView also ends in the factory-made view.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Inbox.UI.Views;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse.Scene;


namespace Solrivex.Features.Inbox.UI.Services
{
    public class InboxPiggyBankResourceLoader: PopupResourceLoader<PiggyBankInfoDTO, Node>, IInboxResourceLoader, IPopupResourceLoader<PiggyBankInfoDTO, Node> 
    {
        /// <summary>
        /// These scene names are passed to InnerCreatePopupView; GetSceneName chooses among them.
        /// </summary>
        private const string DefaultSceneName = @"scenePiggyGenericInbox.scene";
        private const string CollectMoreSceneName = @"scenePiggyGenericInboxSale.scene";
        private const string PurchaseContinueSceneName = @"scenePiggyGenericInboxContinues.scene";
        private const string TypeInbox = @"INBOX";

        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;

        public InboxPiggyBankResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, 
                                            IDownloadResourceLoader downloadResourceLoader, IDownloadTaskCreator downloadTaskCreator,
                                            IViewFactory viewFactory, IClientProperties clientProperties)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _downloadTaskCreator = downloadTaskCreator;
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
        }

        protected override DownloadTask CreateDownloadTask(PiggyBankInfoDTO popupInfo)
        {
            // When continuous-purchase data exists, its URL is used even if it is blank, and the
            // client property is not consulted.
            string url = popupInfo.PiggyBankContinuousPurchase != null
                             ? popupInfo.PiggyBankContinuousPurchase.CurrentSceneUrlForPiggyBank
                             : _clientProperties.Get<string>(@"piggyBank.customScene");

            // A null or blank URL yields no task, which CreatePopupView treats as the signal to
            // build the default view.
            if (string.IsNullOrWhiteSpace(url))
            {
                return null; //fallback to default popup
            }

            // The substituted URL decides both the cache file and the id; e.g. a prepared URL
            // ending in piggy_a.scene gives the path $CACHE/Piggy/piggy_a.scene and the id name
            // piggy_a.
            string preparedUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(url);
            string path = Path.Combine(@"$CACHE", "Piggy", Path.GetFileName(preparedUrl));
            var id = new DownloadId(DownloadType, Path.GetFileNameWithoutExtension(preparedUrl));

            return new DownloadTask(id, preparedUrl, path);
        }

        /// <summary>
        /// Left empty, so no start event is tracked for piggy downloads.
        /// </summary>
        protected override void TrackDownloadStarted(PiggyBankInfoDTO popupInfo)
        {
        }

        /// <summary>
        /// A missing PiggyId becomes 0, so the id is then the string "0".
        /// </summary>
        protected override string GetId(PiggyBankInfoDTO popupInfo) => popupInfo.State.PiggyId.GetValueOrDefault().ToString();
        protected override string DownloadType => @"PIGGY";


        public async Task<IInboxPiggyBankView> CreateInboxPiggyBankView(PiggyBankInfoDTO info)
        {
            // CreatePopupView runs on a thread-pool thread. The cast returns null when the node
            // does not implement IInboxPiggyBankView.
            Node view = await Task.Run(() => CreatePopupView(info));
            return view as IInboxPiggyBankView;
        }

        public override Node CreatePopupView(PiggyBankInfoDTO popupInfo)
        {
            // The task is built here only to test whether a scene URL exists, and the result is
            // discarded.
            if (CreateDownloadTask(popupInfo) == null)
            {
                return CreateDefaultPopup(popupInfo);
            }

            var promotion = popupInfo.GetActivePromotion();

            Node instance = null;

            // Continuous purchase takes precedence over any active promotion.
            if (popupInfo.PiggyBankContinuousPurchase != null)
            {
                instance = InnerCreatePopupView<InboxPiggyBankContinuesPurchaseView>(popupInfo, GetSceneName(popupInfo));
            }
            else if (promotion == null)
            {
                instance = InnerCreatePopupView<InboxPiggyBankView>(popupInfo, GetSceneName(popupInfo));
            }
            else
            {
                // Only CollectMore gets the more-coins view; None, the listed promotions and any
                // unknown value use the standard view.
                switch (promotion.PromotionTypeEnum())
                {
                    case PiggyPromotion.None:
                    case PiggyPromotion.PriceDiscount:
                    case PiggyPromotion.SaveMore:
                    case PiggyPromotion.InitialBalanceMore:
                        instance = InnerCreatePopupView<InboxPiggyBankView>(popupInfo, GetSceneName(popupInfo));
                        break;
                    case PiggyPromotion.CollectMore:
                        instance = InnerCreatePopupView<InboxPiggyBankMoreCoinsView>(popupInfo, GetSceneName(popupInfo));
                        break;
                    default:
                        instance = InnerCreatePopupView<InboxPiggyBankView>(popupInfo, GetSceneName(popupInfo));
                        break;
                }
            }

            return instance ?? CreateDefaultPopup(popupInfo); //fallback
        }

        /// <summary>
        /// Follows the same branching as CreatePopupView and CreateDefaultPopup, so each view type
        /// is paired with its scene; a change to one branch needs the same change in the others.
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
                case PiggyPromotion.None:
                case PiggyPromotion.PriceDiscount:
                case PiggyPromotion.SaveMore:
                case PiggyPromotion.InitialBalanceMore:
                    return DefaultSceneName;
                case PiggyPromotion.CollectMore:
                    return CollectMoreSceneName;
            }
            return DefaultSceneName;
        }

        /// <summary>
        /// Builds the view from the factory with no downloaded scene, again by continuous purchase,
        /// then no promotion, then promotion type.
        /// </summary>
        private Node CreateDefaultPopup(PiggyBankInfoDTO popupInfo)
        {
            var promotion = popupInfo.GetActivePromotion();

            if (popupInfo.PiggyBankContinuousPurchase != null)
            {
                return _viewFactory.CreateView<InboxPiggyBankContinuesPurchaseView>();
            }
            if (promotion == null)
            {
                return _viewFactory.CreateView<InboxPiggyBankView>();
            }

            switch (promotion.PromotionTypeEnum())
            {
                case PiggyPromotion.None:
                case PiggyPromotion.PriceDiscount:
                case PiggyPromotion.SaveMore:
                case PiggyPromotion.InitialBalanceMore:
                    return _viewFactory.CreateView<InboxPiggyBankView>();
                case PiggyPromotion.CollectMore:
                    return _viewFactory.CreateView<InboxPiggyBankMoreCoinsView>();
            }
            return _viewFactory.CreateView<InboxPiggyBankView>();
        }
    }
}
