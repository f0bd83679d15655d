/*
 * Declares an empty TopPanelVerticalController and a horizontal top panel controller. The
 * horizontal controller fixes the base controller's generic arguments to
 * ITopPanelContainerOperation and the TopPanelHorizontal view. It passes every constructor
 * dependency straight through to TopPanelBaseController, so all behaviour lives in that base
 * class.
 */
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.UI;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Features.Inbox.UI.Services;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Tutorial;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Avatars;
using Solrivex.Common.Intercom;
using Solrivex.FeaturePlugins.EndlessOffer.Services;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// Has no members or base type and is not referenced by the horizontal controller.
    /// </summary>
    public class TopPanelVerticalController
    {
        
    }
    
    /// <summary>
    /// Generic arguments bind the base logic to the horizontal view type and the container
    /// operation, and the class also exposes itself as ITopPanelHorizontalController.
    /// </summary>
    public class TopPanelHorizontalController: TopPanelBaseController<ITopPanelContainerOperation, TopPanelHorizontal>, ITopPanelHorizontalController
    {
        /// <summary>
        /// Every parameter is forwarded in the same order it is declared. Adding a dependency means
        /// adding it here and in the base call at the position TopPanelBaseController's constructor
        /// expects. XpBoosterInfoHolder and AppPauseResumeAwareTimer are requested as concrete
        /// classes rather than interfaces.
        /// </summary>
        public TopPanelHorizontalController(TopPanelHorizontal view, ITopPanelContainerOperation operation, IUserInfoHolder userInfoHolder, IAnalyticsService analyticsService, 
            IBalanceUpdaterRegistrator registrator, IFlowFacade flowFacade, IClientProperties clientProperties, IFlowCoordinator flowCoordinator,
            IPersonalOffersManager personalOffersManager, IPiggyBankManager piggyBankManager, IToastShower toastShower,
            IPiggyBankClientEvents piggyBankClientEvents, ITutorialManager tutorialManager, IUserAvatarSceneProvider userAvatarSceneProvider,
            IGameIconProvider gameIconProvider, IUnplayedFeaturesHolder unplayedFeaturesHolder, ILobbyArenaHolder lobbyArenaHolder, 
            XpBoosterInfoHolder xpBoosterInfoHolder, IShopGiftService shopGiftService, AppPauseResumeAwareTimer freeSpinsTimer,
            IAppState appState, IAppSettings appSettings, IInboxCounter inboxCounter, IIntercom intercom, IInboxCollectiblesService inboxCollectiblesService,
            IDisplayConfiguration displayConfiguration, IStoredProperties storedProperties, IViewFactory viewFactory, ILifetimeScope lifetimeScope,
            IOrientationConfiguration orientationConfiguration, IPiggyBankPurchaseContinueTimer piggyBankPurchaseContinueTimer, IEndlessOfferManager endlessOfferManager) : 
            base(view, operation, userInfoHolder, analyticsService, registrator, flowFacade, clientProperties, flowCoordinator, personalOffersManager, piggyBankManager, 
                toastShower, piggyBankClientEvents, tutorialManager, userAvatarSceneProvider, gameIconProvider, unplayedFeaturesHolder, lobbyArenaHolder, 
                xpBoosterInfoHolder, shopGiftService, freeSpinsTimer, appState, appSettings, inboxCounter, intercom, 
                inboxCollectiblesService, displayConfiguration, storedProperties, viewFactory, lifetimeScope, orientationConfiguration, piggyBankPurchaseContinueTimer, endlessOfferManager)
        {
        }
    }
}
