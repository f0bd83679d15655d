/*
 * Drives the top panel shown over the lobby and over game screens: the user's balance, level and
 * XP, and the buy, offer, piggy bank, XP booster and inbox buttons, in regular or high-roller
 * layout. OnInitializeAsync reads client properties, hooks view and service events to handlers,
 * registers the controller as balance updater and starts the free-spins timer; OnStop detaches the
 * directly attached handlers and disposes the timers and helper. Most drawing is passed to a
 * TopPanelControllerHelper resolved per view, while this class decides what to show and when. The
 * displayed balance is the user's balance minus a locked amount, so a bet can be shown as spent
 * through DecreaseBalanceAndStopUpdate and later settled through the ResumeUpdate methods. The
 * offer button is fed by two sources, with an active endless offer taking precedence over a
 * personal offer, and a GameTimer refreshes its countdown text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Autofac;
using MetroLog;
using Pulse.Scene;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Avatars;
using Solrivex.Features.Common;
using Solrivex.Features.Common.UI;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using Solrivex.FeaturePlugins.EndlessOffer.UI;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.Inbox.UI.Services;
using Solrivex.Features.Tutorial;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Operations;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.Toasts;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Pulse;
using Solrivex.Common.Intercom;
using Solrivex.Machines;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// Generic base for top panel controllers: TOperation must also expose the container type and
    /// context used to start child operations, and TView must be a scene node implementing
    /// ITopPanel, the surface all button events and visual states come from.
    /// </summary>
    public abstract class TopPanelBaseController<TOperation, TView> : OperationControllerBase<TOperation, TView>
        , IBalanceUpdater, ITopButtonsController
        where TOperation : IOperation, ITopPanelContainerOperation
        where TView : Node, ITopPanel
    {
        /// <summary>
        /// Static in a generic class, so each closed TOperation/TView combination gets its own
        /// logger instance, all under the same name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopPanelController");

        /// <summary>
        /// Static, so the free-spins tooltip throttle outlives a single controller and is shared by
        /// every controller of the same closed generic type; MinValue lets the first eligible tick
        /// show the tooltip.
        /// </summary>
        private static DateTime _lastFreeSpinsTooltipTime = DateTime.MinValue;

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBalanceUpdaterRegistrator _registrator;
        private readonly IFlowFacade _flowFacade;
        private readonly IClientProperties _clientProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IToastShower _toastShower;
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;
        private readonly ITutorialManager _tutorialManager;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly XpBoosterInfoHolder _xpBoosterInfoHolder;
        private readonly IShopGiftService _shopGiftService;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private readonly IPiggyBankPurchaseContinueTimer _piggyBankPurchaseContinueTimer;
        private readonly IEndlessOfferManager _endlessOfferManager;
        private readonly AppPauseResumeAwareTimer _freeSpinsTimer;
        private readonly IAppState _appState;
        private readonly IAppSettings _appSettings;
        private readonly IInboxCounter _inboxCounter;
        /// <summary>
        /// Countdown timer for the offer button; null whenever no countdown is running, which
        /// StartOfferTimer and UpdateOfferTimer both rely on.
        /// </summary>
        private GameTimer _timer;
        private readonly IStoredProperties _storedProperties;
        private readonly IViewFactory _viewFactory;
        private readonly IIntercom _intercom;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;
        private readonly IDisplayConfiguration _displayConfiguration;
        /// <summary>
        /// Resolved in the constructor and disposed in OnStop; nearly every visual update goes
        /// through it.
        /// </summary>
        private TopPanelControllerHelper _controllerHelper;

        /// <summary>
        /// The personal offer whose start time plus duration gives the countdown when no endless
        /// offer is active.
        /// </summary>
        private Offer _trackedOffer;

        /// <summary>
        /// Amount held back from the user's real balance for display; LockBalance replaces it
        /// rather than adding to it, and UnlockBalance resets it to zero.
        /// </summary>
        private double _lockedBalance;

        /// <summary>
        /// Set by DisableTopPanel; together with _piggyTooltipsDisabled it suppresses the three
        /// piggy bank tooltips, but not PiggyHideTooltip.
        /// </summary>
        private bool _topPanelDisabled;
        private bool _piggyTooltipsDisabled;
        /// <summary>
        /// Read once at initialization; StartAnim uses it to choose between the two star
        /// animations.
        /// </summary>
        private bool _xpBoosterEnabled = false;
        private bool _saleEnabled = false;

        /// <summary>
        /// Evaluated on every read, since IsDisabled queries the view's current mode.
        /// </summary>
        public bool Disabled => IsDisabled;

        public bool IsHighRollerRoom { get; private set; }

        /// <summary>
        /// Set by RollXpPercentage; StopRollingXpPercentage measures from it so the rolling state
        /// lasts at least three seconds.
        /// </summary>
        private DateTime _rollXpPercentageStartTime;

        /// <summary>
        /// -1 marks "not read yet" for the lazy property below.
        /// </summary>
        private int _freeSpinsTooltipInterval = -1;

        /// <summary>
        /// Reads the interval in seconds once per controller, defaulting to 180; a value of zero or
        /// less turns the free-spins tooltip off in OnFreeSpinsTimerElapsed.
        /// </summary>
        private int FreeSpinsTooltipInterval {
            get {
                if (_freeSpinsTooltipInterval == -1) {
                    _freeSpinsTooltipInterval = _clientProperties.Get("freeSpinsTooltip.interval", 180);
                }
                return _freeSpinsTooltipInterval;
            }
        }

        /// <summary>
        /// Runs on each free-spins timer tick and shows the inbox tooltip only when every guard
        /// passes: view initialized, no running flows, panel not disabled, no collectibles
        /// notification shown this tick, the throttle interval has passed, and at least one
        /// eligible unfinished free-spins bonus exists.
        /// </summary>
        private async Task OnFreeSpinsTimerElapsed() {
            if (!View.IsInitialized) {
                return;
            }

            if (_flowCoordinator.HasRunningFlows) {
                return;
            }

            if (View.Modes.AnyActiveStateMarshal("disabled")) {
                return;
            }

            // The collectibles notification has priority: if it was displayed, this tick ends
            // without the free-spins tooltip.
            var collectiblesShown = await _inboxCollectiblesService.DisplayInboxNotification(null).ConfigureAwait(false);
            if (collectiblesShown) {
                return;
            }

            // With interval 180 and the last tooltip shown at time T, any tick before T+180 s
            // returns here; the first tick at or after T+180 s goes on.
            if (FreeSpinsTooltipInterval <= 0
                || _lastFreeSpinsTooltipTime.AddSeconds(FreeSpinsTooltipInterval) > DateTime.Now) {
                return;
            }

            // Counts unfinished free-spin bonuses that have spins left and are not on the active
            // machine; a null list counts as 0. Example: active machine "12" and bonuses on 12 (5
            // spins), 7 (3 spins) and 9 (0 spins) give a count of 1.
            var featureCount = _unplayedFeaturesHolder.UnfinishedFsBonuses?.Count(
                feature => (_appState.ActiveMachine == null || _appState.ActiveMachine.Id != feature.MachineId?.ToString())
                           && (feature.FreeSpinCount ?? 0) > 0) ?? 0;
            if (featureCount == 0) {
                return;
            }

            // The timestamp is stored before showing, so the shared throttle starts from this
            // display.
            _lastFreeSpinsTooltipTime = DateTime.Now;
            View.InboxTooltip_show();
        }

        /// <summary>
        /// The booster holder's event may arrive outside the game context, so the helper update is
        /// marshalled onto View.Game asynchronously.
        /// </summary>
        private void XpBoosterInfoChanged() {
            ContextMarshaller.MarshalAsync(View.Game, () => _controllerHelper.UpdateXpBoosterInfo());
        }

        public void ResetXpTooltipActivator() {
            _controllerHelper.ResetXpTooltipActivator();
        }

        public Node XpTooltipHolder => View.XpTooltipHolder;

        public void DisplayXpBoosterTooltip() {
            _controllerHelper.DisplayXpBoosterTooltip();
        }

        /// <summary>
        /// Switches the view between its disabled and default modes and records the flag the piggy
        /// tooltip methods check.
        /// </summary>
        public void DisableTopPanel(bool disable) {
            if (disable) {
                View.Modes_disabled();
            } else {
                View.Modes_default();
            }
            _topPanelDisabled = disable;
        }

        public void DisablePiggyTooltips(bool disable) {
            _piggyTooltipsDisabled = disable;
        }

        /// <summary>
        /// Reads the view state directly, so it reflects the mode even when it was changed without
        /// DisableTopPanel.
        /// </summary>
        public bool IsDisabled => View.Modes.AnyActiveState("disabled");

        public void UnlockPiggy() {
        }

        private void OnPiggyBankChanged() {
            SetupPiggyBank();
        }

        /// <summary>
        /// Locked is checked before Enabled, so a locked piggy bank shows its lock even if it is
        /// also enabled; only when it is neither is the lock removed and the button set to its
        /// disabled look. Called at init, on piggy state changes and when layouts switch.
        /// </summary>
        public void SetupPiggyBank() {
            if (_piggyBankManager.Locked) {
                _controllerHelper.LockPiggyBank(_piggyBankManager);
            } else if (_piggyBankManager.Enabled) {
                _controllerHelper.DisplayPiggyBank(_piggyBankManager, IsHighRollerRoom);
            } else {
                _controllerHelper.UnlockPiggyBank();
                View.PiggyBankBtn_piggy_dis();
            }
        }

        /// <summary>
        /// Stores the injected services and resolves the helper; no events are attached here, that
        /// happens in OnInitializeAsync.
        /// </summary>
        public TopPanelBaseController(
            TView view,
            TOperation operation,
            IUserInfoHolder userInfoHolder,
            IAnalyticsService analyticsService,
            IBalanceUpdaterRegistrator registrator,
            IFlowFacade flowFacade,
            IClientProperties clientProperties,
            IFlowCoordinator flowCoordinator,
            IPersonalOffersManager personalOffersManager,
            IPiggyBankManager piggyBankManager,
            IToastShower toastShower,
            IPiggyBankClientEvents piggyBankClientEvents,
            ITutorialManager tutorialManager,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IGameIconProvider gameIconProvider,
            IUnplayedFeaturesHolder unplayedFeaturesHolder,
            ILobbyArenaHolder lobbyArenaHolder,
            XpBoosterInfoHolder xpBoosterInfoHolder,
            IShopGiftService shopGiftService,
            AppPauseResumeAwareTimer freeSpinsTimer,
            IAppState appState,
            IAppSettings appSettings,
            IInboxCounter inboxCounter,
            IIntercom intercom,
            IInboxCollectiblesService inboxCollectiblesService,
            IDisplayConfiguration displayConfiguration,
            IStoredProperties storedProperties,
            IViewFactory viewFactory,
            ILifetimeScope lifetimeScope,
            IOrientationConfiguration orientationConfiguration,
            IPiggyBankPurchaseContinueTimer piggyBankPurchaseContinueTimer,
            IEndlessOfferManager endlessOfferManager
        ) : base(view, operation) {
            _intercom = intercom;
            _inboxCollectiblesService = inboxCollectiblesService;
            _userInfoHolder = userInfoHolder;
            _analyticsService = analyticsService;
            _registrator = registrator;
            _flowFacade = flowFacade;
            _clientProperties = clientProperties;
            _flowCoordinator = flowCoordinator;
            _personalOffersManager = personalOffersManager;
            _piggyBankManager = piggyBankManager;
            _toastShower = toastShower;
            _piggyBankClientEvents = piggyBankClientEvents;
            _tutorialManager = tutorialManager;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _gameIconProvider = gameIconProvider;
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
            _lobbyArenaHolder = lobbyArenaHolder;
            _xpBoosterInfoHolder = xpBoosterInfoHolder;
            _shopGiftService = shopGiftService;
            _freeSpinsTimer = freeSpinsTimer;
            _appState = appState;
            _appSettings = appSettings;
            _inboxCounter = inboxCounter;
            _displayConfiguration = displayConfiguration;
            _storedProperties = storedProperties;
            _viewFactory = viewFactory;
            _orientationConfiguration = orientationConfiguration;
            _piggyBankPurchaseContinueTimer = piggyBankPurchaseContinueTimer;
            _endlessOfferManager = endlessOfferManager;

            // Both positional constructor parameters of the helper receive the same View object.
            _controllerHelper = lifetimeScope.Resolve<TopPanelControllerHelper>(new PositionalParameter(0, View),
                                                                                new PositionalParameter(1, View));
        }

        /// <summary>
        /// Initialization order matters: the helper gets its labels and panel mode first, the
        /// balance is drawn without animation, then handlers are attached, the layout (high-roller
        /// or regular) is chosen from the active machine, and finally piggy bank, XP boosters,
        /// inbox and the free-spins timer are set up.
        /// </summary>
        protected override async Task OnInitializeAsync() {
            
            var buyBtnMgapLabelEnabled = _clientProperties.Get("mgap.buyButtonLabelEnabled", false);
            _controllerHelper.SetBuyButtonMgapLabelEnabled(buyBtnMgapLabelEnabled);
            _controllerHelper.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);

            _controllerHelper.SetPanelMode(Operation.ContainerType);

            // First balance and user draw, without animation so the panel opens on the current
            // value.
            ResumeUpdate(false);

            // Attached directly, so OnStop detaches them by hand; both back buttons share one
            // handler.
            View.BackBtnClicked += BackBtnClicked;
            View.backHHRBtnClicked += BackBtnClicked;

            _controllerHelper.XpProgressLongTouch += WantToCrash;
            _controllerHelper.XpProgressClicked += onXpProgressClicked;
            _userInfoHolder.UserChanged += OnUserChanged;

            // The base class receives both the attach and the detach delegate for each of these
            // view events.
            SetupEventHandler(act => View.MenuBtnClicked += act, act => View.MenuBtnClicked -= act, SettingsBtnClicked);
            SetupEventHandler(act => View.BuyBtnClicked += act, act => View.BuyBtnClicked -= act, BuyBtn_Clicked);
            SetupEventHandler(act => View.balanceBtnClicked += act, act => View.balanceBtnClicked -= act, BalanceBtn_Clicked);
            SetupEventHandler(act => View.OfferBtnClicked += act, act => View.OfferBtnClicked -= act, Offer_Clicked);
            SetupEventHandler(act => View.XPBoostBtnClicked += act, act => View.XPBoostBtnClicked -= act, ExperienceBoostersClicked);
            
            // Makes this controller the balance updater; OnStop unregisters it.
            _registrator.Register(this);
            
            
            // Offer_Received is attached here and OnOfferReceived further down to the same event,
            // so one received offer can both start the countdown and refresh the inbox count.
            SetupEventHandler<Offer>(act => _personalOffersManager.OfferReceived += act, 
            act => _personalOffersManager.OfferReceived -= act, Offer_Received);
            // Attached directly and detached by hand in OnStop.
            _personalOffersManager.OfferFinished += Offer_Finished;
            RefreshOfferButton();

            // Only in the lobby are new personal offers suspended while a child context is open;
            // creation is resumed now because none is open at init.
            if (Operation.ContainerType == TopPanelContainerType.Lobby) {
                Operation.Context.ChildContextCountChanged += SuspendResumeOffersOnChildContextChange;
                _personalOffersManager.ResumeOfferCreation();
            }

            // High-roller mode is decided once here from the active machine; with no active
            // machine the property keeps its previous value.
            if (_appState.ActiveMachine != null) {
                IsHighRollerRoom = _lobbyArenaHolder.IsHighRollerGame(_appState.ActiveMachine.Id);
            }

            // The high-roller branch calls LobbyMode directly instead of RegularMode, which would
            // reset IsHighRollerRoom to false.
            if (IsHighRollerRoom) {
                _controllerHelper.SetHighRollerRoomMode(IsHighRollerRoom);
                _controllerHelper.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);
                var hasActiveOffer = HasActiveOffer();
                _controllerHelper.LobbyMode(hasActiveOffer);
            } else {
                RegularMode();
            }

            // xp booster buttons setup
            _xpBoosterEnabled = _clientProperties.Get("features.experienceBoosters.enabled", false);
            // With boosters off, the star is switched to its XP-off state right away.
            if (!_xpBoosterEnabled) {
                View.star_defaultXPOff(); //turn off animation after enabling clientProp for click analytics to work
            }
            _saleEnabled = _clientProperties.Get("topBar.isSale", false);
            // Chooses the SALE or BUY caption for the buy button from a client property that
            // defaults to false.
            if (_saleEnabled) {
                View.btnTxtStates_btn_sale(); //turn on SALE
            } else {
                View.btnTxtStates_btn_buy(); //returns back after remove SALE
            }

            // piggy bank setup
            SetupEventHandler(act => View.PiggyBankBtnClicked += act, act => View.PiggyBankBtnClicked -= act, PiggyBankClicked);
            // The piggy button, its buy button and its tutorial button each open a different flow:
            // piggy popup, immediate purchase, or tutorial.
            SetupEventHandler(act => View.BuyPiggyBtnClicked += act, act => View.BuyPiggyBtnClicked -= act, BuyPiggyBankClicked);
            SetupEventHandler(act => View.TutorialBtnClicked += act, act => View.TutorialBtnClicked -= act, PiggyBankTutorialClicked);
            
            // Any piggy bank state change re-runs SetupPiggyBank, which is also called once right
            // below to draw the initial state.
            SetupActionEventHandler(act => _piggyBankManager.PiggyBankStateChanged += act, act => _piggyBankManager.PiggyBankStateChanged -= act, OnPiggyBankChanged);
            SetupPiggyBank();

            // setup experience bougsters
            View.EnableInviteBtn();
            // Synchronous marshal here so the booster info is drawn before initialization goes on;
            // later changes use the async path in XpBoosterInfoChanged.
            ContextMarshaller.Marshal(View.Game, () => _controllerHelper.UpdateXpBoosterInfo());
            SetupActionEventHandler(act => _xpBoosterInfoHolder.BoosterInfoChanged += act, act => _xpBoosterInfoHolder.BoosterInfoChanged -= act, XpBoosterInfoChanged);
            
            SetupEventHandler(act => View.InboxBtnClicked += act, act => View.InboxBtnClicked -= act, OnInboxBtnClicked);
            SetupActionEventHandler<Offer>(act => _personalOffersManager.OfferReceived += act, act => _personalOffersManager.OfferReceived -= act, OnOfferReceived);
            SetupActionEventHandler<Offer>(act => _personalOffersManager.OfferFinished += act, act => _personalOffersManager.OfferFinished -= act, OnOfferFinished);
            // The inbox count is recomputed whenever offers arrive or finish, unplayed features
            // update, or intercom unread counts change.
            SetupActionEventHandler(act => _unplayedFeaturesHolder.FeaturesUpdated += act, act => _unplayedFeaturesHolder.FeaturesUpdated -= act, DisplayInbox);
            // Subscription for endless offer
            SetupActionEventHandler(act => _piggyBankPurchaseContinueTimer.TimerIsFinished += act, act => _piggyBankPurchaseContinueTimer.TimerIsFinished -= act, ShowTooltip);
            // Endless offer activation, its end and a nullified active personal offer all lead to
            // RefreshOfferButton.
            SetupActionEventHandler(act => _endlessOfferManager.EndlessOfferActivated += act, act => _endlessOfferManager.EndlessOfferActivated -= act, EndlessOfferActivated);
            SetupActionEventHandler(act => _endlessOfferManager.EndFeature += act, act => _endlessOfferManager.EndFeature -= act, EndlessOfferEnded);
            SetupActionEventHandler(act => _personalOffersManager.ActiveOfferNullified += act,  act => _personalOffersManager.ActiveOfferNullified -= act, OnActiveOfferNullified);
            // Draws the initial inbox count.
            DisplayInbox();

            // Setup timer
            _freeSpinsTimer.Setup(100000, 500, OnFreeSpinsTimerElapsed, true);
            // The timer calls OnFreeSpinsTimerElapsed, which applies its own throttle; OnStop
            // disposes the timer.
            _freeSpinsTimer.Start();

            // Attached directly; OnStop detaches it.
            _intercom.UnreadConversationCountChanged += IntercomUnreadConversationCountChanged;
            
            CheckIfSocialLoginAvailable();

        }

        private void OnActiveOfferNullified() {
            RefreshOfferButton();
        }

        private void EndlessOfferEnded() {
            RefreshOfferButton();
        }
        
        private void EndlessOfferActivated() {
            RefreshOfferButton();
        }
        /// <summary>
        /// Shows the continuous-purchase bonus as a percentage: a multiplier of 1.25 gives (1.25 -
        /// 1) × 100 = 25. The tooltip is queued through the toast shower, which calls the show and
        /// hide view states.
        /// </summary>
        private void ShowTooltip() {
            View.PiggyTooltipMultiplierTxt.Text = NumberFormatter.Format((_piggyBankManager.PiggyBank.PiggyBankContinuousPurchase.CurrentMultiplier.GetValueOrDefault() - 1) * 100d);
            _toastShower.QueryToast(new ActionToast(p => View.PiggyBankBtn_tooltip_break_now_show(), p => View.PiggyBankBtn_tooltip_break_now_hide(), 3000));
        }

        /// <summary>
        /// Defaults to enabled; when disabled it only hides the invite button and never unhides it.
        /// </summary>
        public void CheckIfSocialLoginAvailable() {
            var enabled = _clientProperties.Get("features.sociallogin.enabled", true);
            if (enabled) return;
            
            View.InviteModeBtn.Hidden = true;
        }

        /// <summary>
        /// async void, so exceptions here are not observed by the caller. The postponed flag is
        /// saved as false before the tutorial operation starts, so it runs once even if the
        /// operation does not finish.
        /// </summary>
        protected override async void OnStart() {
            if (_storedProperties.GetClientProperty("piggyBank.tutorialDisplayPostponed", false)) {
                await _storedProperties.SaveProperty("piggyBank.tutorialDisplayPostponed", false.ToString()).ConfigureAwait(false);
                await Operation.Context.StartChildOperation<PiggyBankShowTutorialTooltipOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// An active endless offer opens its own popup; otherwise the personal offer flow runs with
        /// the sale button recorded as initiator for popup tracking. Intercom is hidden for the
        /// duration and shown again afterwards.
        /// </summary>
        private async Task Offer_Clicked() {
            HideIntercom();
            var endlessOffer = GetCurrentEndlessOffer();
            if (endlessOffer != null) {
                await Operation.Context.StartChildOperation<EndlessOfferPopupOperation>().ConfigureAwait(false);
            }
            else {
                //for tracking user actions in a popup
                PersonalOfferContext.POInitiator = Solrivex.Features.PersonalOffers.ClientEvents.POInitiator.SaleButton;

                var flow = new FlowDescription("personal_offer",
                                               new FlowActionDescription("NotifyActiveOffer"));
                await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
            }
            ShowIntercom();
        }

        /// <summary>
        /// Zero child contexts means the lobby is on top again, so offer creation resumes; any open
        /// child context suspends it.
        /// </summary>
        private void SuspendResumeOffersOnChildContextChange(int childContextCount) {
            if (childContextCount == 0) {
                _personalOffersManager.ResumeOfferCreation();
            }
            else {
                _personalOffersManager.SuspendOfferCreation();
            }
        }

        /// <summary>
        /// Replaces any running countdown with a new one; the id is used only for logging.
        /// </summary>
        private void StartOfferTimer(string id) {
            Log.Info($"StartOfferTimer OfferId = {id}");

            if (_timer != null) {
                StopOfferTimer();
            }
            _timer = new GameTimer(0f, 1000f);
            _timer.Elapsed += OfferTimer_Elapsed;

            var endlessOffer = GetCurrentEndlessOffer();
            // Button enabling and the first text update happen here only for an activated personal
            // offer; for an endless offer RefreshOfferButton has already enabled the button.
            if (_personalOffersManager.IsActiveOfferActivated(DateTime.Now)) {
                var offer = _personalOffersManager.ActiveOffer;
                var durationInSeconds = offer?.PersonalOffer?.DurationInSeconds ?? 0;
                var enabled = endlessOffer != null || durationInSeconds > 0;
                _controllerHelper.EnablePersonalOffer(enabled);
                UpdateOfferTimer();
            }
            // UpdateOfferTimer sets _timer to null when no end time exists, so this check then
            // disables the offer button instead of starting an empty countdown.
            if (_timer != null) {
                _timer.Start();
            } else {
                _controllerHelper.DisablePersonalOffer();
            }
        }

        /// <summary>
        /// Stops and drops the countdown when neither offer gives an end time; otherwise writes it
        /// as total hours plus minutes and seconds.
        /// </summary>
        private void UpdateOfferTimer() {
            var timeToEnd = GetOfferTimeToEnd();
            if (!timeToEnd.HasValue) {
                Log.Error("UpdateOfferTimer: EndlessPO or Offer are empty");
                _timer?.Stop();
                _timer = null;
                return;
            }

            // Hours are total hours, so the text can pass 24: 1 day 2 h 5 min 9 s gives TotalHours
            // 26 and the text "26:05:09".
            _controllerHelper.SetOfferTimer(((int)timeToEnd.Value.TotalHours).ToString("00") + timeToEnd.Value.ToString(@"\:mm\:ss"));
        }

        /// <summary>
        /// An endless offer with time left wins; otherwise the tracked offer's end is its start
        /// plus its duration. Example: started at S with 3600 s duration, at S+600 s it returns 50
        /// minutes. Returns null when neither exists.
        /// </summary>
        private TimeSpan? GetOfferTimeToEnd() {
            var endlessOffer = GetCurrentEndlessOffer();
            TimeSpan timeSpan;
            if (endlessOffer != null && _endlessOfferManager.TimeToEnd > TimeSpan.Zero) {
                timeSpan = _endlessOfferManager.TimeToEnd;
            }
            else if (_trackedOffer != null) {
                var endOffer = _trackedOffer.StartTime.AddSeconds(_trackedOffer.PersonalOffer.DurationInSeconds);
                timeSpan = endOffer - DateTime.Now;
            }
            else {
                return null;
            }
            return timeSpan;
        }

        /// <summary>
        /// Each timer tick recomputes the remaining time from the current clock instead of counting
        /// down a stored value.
        /// </summary>
        private void OfferTimer_Elapsed() {
            UpdateOfferTimer();
        }

        /// <summary>
        /// Ignores offers without personal offer data, offers rejected by the trigger filter, and
        /// any offer while an endless offer is active.
        /// </summary>
        private async Task Offer_Received(Offer offer) {
            var endlessOffer = GetCurrentEndlessOffer();
            if (offer?.PersonalOffer == null 
                || !_personalOffersManager.FilterPersonalOffersByTriggers(offer) 
                || endlessOffer != null) {
                return;
            }

            TryToStartPersonalOffer(offer);
        }

        /// <summary>
        /// Prefers the manager's active offer over the received one for the countdown, while the
        /// received offer's id goes to the log.
        /// </summary>
        private void TryToStartPersonalOffer(Offer offer) {
            if (offer?.PersonalOffer == null)
                return;

            _trackedOffer = _personalOffersManager.ActiveOffer ?? offer;
            StartOfferTimer(offer.PersonalOffer.Id.ToString());
        }

        /// <summary>
        /// While an endless offer runs, finished personal offers leave the button alone. Otherwise
        /// the button is turned off only for timed offers (duration above 0) that are the active
        /// offer, or when there is no active offer.
        /// </summary>
        private void Offer_Finished(Offer offer) {
            var endlessOffer = GetCurrentEndlessOffer();
            if (endlessOffer != null)
                return;
            
            if (offer.PersonalOffer.DurationInSeconds > 0 && (_personalOffersManager.ActiveOffer == null || offer.PersonalOffer.Id == _personalOffersManager.ActiveOffer.PersonalOffer.Id)) {
                _controllerHelper.DisablePersonalOffer();
                StopOfferTimer();
            }
        }
       
        /// <summary>
        /// Detaches the tick handler before dropping the timer, so a stopped timer no longer
        /// updates the button.
        /// </summary>
        private void StopOfferTimer() {
            if (_timer != null) {
                _timer.Stop();
                _timer.Elapsed -= OfferTimer_Elapsed;
                _timer = null;
            }
        }

        /// <summary>
        /// In a game screen the buy tutorial is skipped; after the shop flow completes, the shop
        /// gift label is re-read so it matches the current gift info.
        /// </summary>
        private async Task BuyBtn_Clicked() {
            HideIntercom();
            if (Operation.ContainerType != TopPanelContainerType.Lobby && Operation is GameOperation) {
                _tutorialManager.SkipTutorialByName(TutorialName.BuyTutorial);
            }
            await DoBuy(PaymentPageInitiator.BuyButton).ConfigureAwait(false);
            _controllerHelper.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);
            ShowIntercom();
        }

        /// <summary>
        /// Opens the same shop as the buy button, with a different initiator and without hiding
        /// intercom.
        /// </summary>
        private async Task BalanceBtn_Clicked() {
            await DoBuy(PaymentPageInitiator.BalanceButton).ConfigureAwait(false);
        }

        private Task DoBuy(PaymentPageInitiator paymentPageInitiator) {
            return _flowCoordinator.ShowShop(paymentPageInitiator);
        }

        private async Task SettingsBtnClicked() {
            HideIntercom();
            await _flowFacade.ExecuteSettings().ConfigureAwait(false);
            ShowIntercom();
        }

        /// <summary>
        /// Does nothing in the lobby or outside a game operation; in a game it completes the
        /// operation with a lobby position chosen by high-roller mode and tracks the click.
        /// </summary>
        private void BackBtnClicked() {
            if (Operation.ContainerType != TopPanelContainerType.Lobby && Operation is GameOperation gameOperation) {
                _tutorialManager.SkipTutorialByName(TutorialName.LobbyBtnTutorial);
                gameOperation.Complete(new BackToLobbyGameResult(IsHighRollerRoom
                    ? LobbyPosition.HighRollersRoom
                    : LobbyPosition.Games));
                _analyticsService.TrackEvent(new FluentClientEvent("top_panel", "back_to_lobby").WithEventValue("clicked"), false);
            }
        }

        /// <summary>
        /// Detaches the handlers attached directly during initialization, unregisters the balance
        /// updater, stops the offer countdown and disposes the free-spins timer and the helper.
        /// </summary>
        protected override void OnStop() {
            _intercom.UnreadConversationCountChanged -= IntercomUnreadConversationCountChanged;
                        
            View.BackBtnClicked -= BackBtnClicked;
            View.backHHRBtnClicked -= BackBtnClicked;

            _controllerHelper.XpProgressLongTouch -= WantToCrash;
            _controllerHelper.XpProgressClicked -= onXpProgressClicked;
            _userInfoHolder.UserChanged -= OnUserChanged;

            Operation.Context.ChildContextCountChanged -= SuspendResumeOffersOnChildContextChange;

            _registrator.Unregister(this);

            _personalOffersManager.OfferFinished -= Offer_Finished;
            StopOfferTimer();

            _freeSpinsTimer.Dispose();

            _controllerHelper.Dispose();
        }

        /// <summary>
        /// Shows a bet as taken from the displayed balance without touching the user's real
        /// balance. The shown value is first checked against CurrentBalance; a gap of 1 or more is
        /// logged, tracked and corrected without animation.
        /// </summary>
        public void DecreaseBalanceAndStopUpdate(double decreaseAmount) {
            var shownBalance = _controllerHelper.GetShownBalance();

            if (Math.Abs(shownBalance - CurrentBalance) >= 1) {
                Log.Error(
                    string.Format("Wrong balance displayed: {0} visible; {1} real", shownBalance, CurrentBalance));

                _analyticsService.TrackEvent("Machine", "Errors",
                    string.Format("Wrong balance displayed: {0} visible; {1} real", shownBalance, CurrentBalance), 1);

                _controllerHelper.SetBalance(CurrentBalance, false);
            }

            // Example: real balance 1000, locked 200 gives CurrentBalance 800; a bet of 50 shows
            // 750, while a bet of 900 gives -100 and throws.
            var newBalance = CurrentBalance - decreaseAmount;

            if (newBalance < 0) {
                throw new NotEnoughBalanceException(
                    $"Can't afford the bet of {decreaseAmount} with the balance {CurrentBalance}");
            }

            Log.Info("DecreaseBalanceAndStopUpdate. CurrentBalance={0}; DecreaseAmount={1}", CurrentBalance,
                     decreaseAmount);
            _controllerHelper.SetBalance(newBalance, false);
        }

        /// <summary>
        /// Real balance minus the locked amount; a negative result is logged when something is
        /// locked but still returned as is.
        /// </summary>
        private double CurrentBalance {
            get {
                double realBalance = _userInfoHolder.User.Balance;

                double localBalance = realBalance - _lockedBalance;

                if (_lockedBalance > 0 && localBalance < 0) {
                    Log.Error($"Negative balance after locking real: {_userInfoHolder.User.Balance}, locked: {_lockedBalance}");
                }
                
                return localBalance;
            }
        }

        /// <summary>
        /// The helper takes a float, so the percentage is narrowed from double.
        /// </summary>
        public void PiggyBankAnim(double newPercent, bool animate = true) {
            _controllerHelper.PiggyAnim((float)newPercent, animate);
        }

        /// <summary>
        /// Example: 950 shown and 200 locked set the user's balance to 1150, and ResumeUpdate then
        /// draws 1150 - 200 = 950 again.
        /// </summary>
        public void ResumeUpdateWithDisplayed(bool animate = true) {
            // The shown value, plus any locked amount, is written back into the user's balance, so
            // the display becomes the source of truth for this resume.
            _userInfoHolder.User.Balance = _controllerHelper.GetShownBalance() + _lockedBalance;
            ResumeUpdate(animate);
        }

        /// <summary>
        /// Draws the user and level configs first, then the balance, both with the given animation
        /// flag.
        /// </summary>
        public void ResumeUpdate(bool animate = true) {
            var user = _userInfoHolder.User;

            _controllerHelper.SetUser(user, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, animate);

            Log.Info("ResumeUpdate. CurrentBalance={0}", CurrentBalance);
            _controllerHelper.SetBalance(CurrentBalance, animate);
        }

        /// <summary>
        /// Same as ResumeUpdate, but the balance change is animated with coins flying from the
        /// given start position.
        /// </summary>
        public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Spiral) {
            var user = _userInfoHolder.User;

            _controllerHelper.SetUser(user, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, false);

            Log.Info("ResumeUpdateWithCoin. CurrentBalance={0}", CurrentBalance);
            _controllerHelper.SetBalance(CurrentBalance, startPosition, coinType);
        }

        /// <summary>
        /// Adds to the helper's target balance rather than to GetShownBalance, so a balance
        /// animation still running is extended instead of restarted from the shown value.
        /// </summary>
        public void AddBalanceToShown(double sumToAdd) {
            var user = _userInfoHolder.User;
            _controllerHelper.SetBalance(_controllerHelper.TargetBalance + sumToAdd, true);
            _controllerHelper.SetUser(user, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, false);
        }

        /// <summary>
        /// Checks the raw user balance, not CurrentBalance, so a locked amount does not reduce what
        /// counts as enough; a null user gives false.
        /// </summary>
        public bool IsBalanceEnough(double sum) {
            return _userInfoHolder.User != null && _userInfoHolder.User.Balance >= sum;
        }

        /// <summary>
        /// Replaces any earlier lock; two calls of 100 and 50 leave 50 locked, not 150.
        /// </summary>
        public void LockBalance(double lockAmount) {
            Log.Info("LockBalance. CurrentBalance={0}; LockAmount={1}", CurrentBalance, lockAmount);

            _lockedBalance = lockAmount;
        }

        public void UnlockBalance() {
            Log.Info("UnLockBalance. CurrentBalance={0}", CurrentBalance);
            _lockedBalance = 0;
        }

        /// <summary>
        /// No paytable button by default; subclasses may override.
        /// </summary>
        public virtual Pulse.Scene.ButtonNode PaytableBtn { get => null; }

        public int PanelHeight {
            get { return View.BoundingRect.Height; }
        }

        public ButtonNode BuyBtn {
            get { return View.BuyBtn; }
        }

        public Node GetView()
        {
            return View;
        }

        /// <summary>
        /// Marks the room as high-roller, sets up the lobby screen layout with the current offer
        /// state and redraws the piggy bank.
        /// </summary>
        public void HighrollerScreenMode(string postfix = "") {
            HideIntercom();
            IsHighRollerRoom = true;
            _controllerHelper.SetHighRollerRoomMode(false);         //set false bc HHR button should never appear in HHR room itself
            var hasActiveOffer = HasActiveOffer();
            _controllerHelper.LobbyScreenMode(hasActiveOffer);
            SetupPiggyBank();
        }

        /// <summary>
        /// Keeps the current high-roller flag and sets up the lobby screen layout with the current
        /// offer state.
        /// </summary>
        public void ScreenMode(string postfix = "") {
            HideIntercom();
            _controllerHelper.SetHighRollerRoomMode(IsHighRollerRoom);
            var hasActiveOffer = HasActiveOffer();
            _controllerHelper.LobbyScreenMode(hasActiveOffer);
            CheckIfSocialLoginAvailable();
        }

        /// <summary>
        /// Leaves high-roller mode and redraws the regular layout: gift label, offer state, invite
        /// button and piggy bank; intercom is shown only when asked.
        /// </summary>
        public void RegularMode(bool shouldShowIntercom = false)
        {
            IsHighRollerRoom = false;
            _controllerHelper.SetHighRollerRoomMode(false);
            _controllerHelper.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);
            var hasActiveOffer = HasActiveOffer();
            _controllerHelper.LobbyMode(hasActiveOffer);
            CheckIfSocialLoginAvailable();
            SetupPiggyBank();
            if (shouldShowIntercom) {
                ShowIntercom();
            }
        }

        /// <summary>
        /// The non-short-circuit | evaluates both checks each time.
        /// </summary>
        private bool HasActiveOffer() {
            var endlessOffer = GetCurrentEndlessOffer();
            var isOfferActivated = _personalOffersManager.IsActiveOfferActivated(DateTime.Now);
            return endlessOffer != null | isOfferActivated;
        }

        /// <summary>
        /// Returns the endless offer only when one exists, it is activated and time remains;
        /// callers treat null as "no endless offer".
        /// </summary>
        private EndlessPersonalOfferDto GetCurrentEndlessOffer() {
            var endlessOffer = _endlessOfferManager.State;
            if (endlessOffer == null || !_endlessOfferManager.IsEndlessOfferActivated(endlessOffer) || _endlessOfferManager.TimeToEnd <= TimeSpan.Zero)
                return null;
            return endlessOffer;
        }

        /// <summary>
        /// Intercom appears only in the lobby container outside high-roller mode; elsewhere the
        /// call does nothing.
        /// </summary>
        public void ShowIntercom()
        {
            //show in normal screenmode only
            if (IsHighRollerRoom || Operation.ContainerType != TopPanelContainerType.Lobby) return;

            _intercom.ShowMinimized(IntercomPlace.Lobby);
        }

        public void HideIntercom()
        {
            _intercom.Hide();
        }

        /// <summary>
        /// The animation chosen depends on whether XP boosters were enabled at initialization.
        /// </summary>
        public void StartAnim()
        {
            if(_xpBoosterEnabled) {
                View.star_anim();
            } else {
                View.star_animXPOff();
            }
        }
        
        /// <summary>
        /// Passes the threshold percent without animation.
        /// </summary>
        public void PiggyAnim() {
            // show warning anim only when state is NORMAL (it means piggy is enabled and unlocked)
            if (_piggyBankManager.Enabled && !_piggyBankManager.Locked) {
                PiggyBankAnim(_piggyBankManager.ThresholdPercent, false);
            }
        }

        public void SetExperienceBoosterPromotion(bool active)
        {
            View.SetExperienceBoosterAnim(active);
        }

        public void DisplayParlaysButton(ParlaysButtonMode mode)
        {
        }

        public void HideParlaysButton()
        {
            SetupPiggyBank();
        }

        /// <summary>
        /// Like the other two piggy tooltips, skipped while the panel or piggy tooltips are
        /// disabled.
        /// </summary>
        public void PiggyBankNewBalanceTooltip(double newBalance)
        {
            if (!_topPanelDisabled && !_piggyTooltipsDisabled) {
                View.PiggyBankBalance.Text = NumberFormatter.Format(newBalance);
                View.PiggyBankBtn_tooltip_0();
            }
        }

        public void PiggyBankAlmostFullTooltip()
        {
            if (!_topPanelDisabled && !_piggyTooltipsDisabled) {
                View.PiggyBankBtn_tooltip_1();
            }
        }

        public void PiggyBankFullTooltip()
        {
            if (!_topPanelDisabled && !_piggyTooltipsDisabled) {
                View.PiggyBankBtn_tooltip_2();
            }
        }

        public void PiggyHideTooltip()
        {
            View.PiggyBankBtn_tooltip_hide();
        }

        /// <summary>
        /// A new list on every read, holding the panel's close, piggy and buy-piggy buttons.
        /// </summary>
        public List<ButtonNode> PiggyToastCloseButtons
        {
            get
            {
                return new List<ButtonNode>
                {
                    View.CloseBtn,
                    View.PiggyBankBtn,
                    View.BuyPiggyBtn
                };
            }
        }

        public Node PiggyHolder => View.PiggyHolder;

        /// <summary>
        /// async void: marks the tutorial as shown, clears the tutorial manager, waits 200 ms and
        /// then shows the piggy tutorial through the helper.
        /// </summary>
        public async void DisplayPiggyTutorialTooltip()
        {
            await _storedProperties.SaveProperty("piggyBank.tutorialShown", true.ToString()).ConfigureAwait(false);
            // skip piggy tutorial in case user clicked buy btn
            _tutorialManager.Clear();
            await Task.Delay(200);
            _controllerHelper.ShowPiggyTutorial();
        }

        public async void DisplayPiggyTutorial()
        {
            await PiggyBankTutorialClicked();
        }

        /// <summary>
        /// The game is deactivated for the whole tutorial and reactivated in finally, even when
        /// saving or an operation fails; after the tutorial the piggy bank popup opens as if the
        /// button was clicked.
        /// </summary>
        private async Task PiggyBankTutorialClicked()
        {
            _appState.DeactivateGame();
            try {
                await _storedProperties.SaveProperty("piggyBank.tutorialShown", true.ToString()).ConfigureAwait(false);
                await Operation.Context.StartChildOperation<PiggyBankTutorialOperation>().ConfigureAwait(false);
                await PiggyBankClicked();
            } finally {
                _appState.ActivateGame();
            }
        }

        /// <summary>
        /// Enabled opens the piggy popup; not enabled and not locked shows the not-available toast;
        /// locked shows a tooltip with the unlock level.
        /// </summary>
        private async Task PiggyBankClicked()
        {
            if (_piggyBankManager.Enabled) {
                HideIntercom();
                await Operation.Context.StartChildOperation<PiggyBankClickOperation>().ConfigureAwait(false);
                ShowIntercom();
            } else if (!_piggyBankManager.Locked) {
                _toastShower.QueryToast(new PiggyNotAvailableToast());
            } else {
                // show "unlock [N] level" for locked piggy
                var lockedTooltip = _viewFactory.CreateView<PopupsLobbyTooltipspiggyLevelTooltipSceneViewBase>();
                // The locked tooltip is added on the game context, shown, hidden after a 4000 wait
                // and removed with disposal after a further 500.
                ContextMarshaller.Marshal(View.Game,
                    async () => {
                        lockedTooltip.LevelText.Text = NumberFormatter.Format(_piggyBankManager.UnlockLevel);
                        lockedTooltip.Initialize();
                        View.PiggyHolder.AddChild(lockedTooltip);
                        lockedTooltip.Modes_show();
                        await GameTimer.Wait(4000);
                        lockedTooltip.Modes_hide();
                        await GameTimer.Wait(500);
                        View.PiggyHolder.RemoveChild(lockedTooltip, ComponentRemoveMode.Dispose);
                    });
            }
        }

        /// <summary>
        /// The click is tracked first, then the purchase starts with an initiator chosen by fill
        /// level: at 1 or above it is FullToast; at or above the third threshold (default 0.9) it
        /// is AlmostFullToast, so 0.95 gives AlmostFullToast; below that, for example 0.5, no
        /// initiator is set.
        /// </summary>
        private async Task BuyPiggyBankClicked() {
            _piggyBankClientEvents.TrackPiggyBankTutorialClicked();
            
            if (_piggyBankManager.ThresholdPercent >= 1) {
                //Full Piggy Bank
                using (_piggyBankClientEvents.WithEventInitiator(PiggyBankEventInitiator.FullToast))
                    await Operation.Context.StartChildOperation<PiggyBankPurchaseImmediatelyOperation>().ConfigureAwait(false);
            }
            else if (_piggyBankManager.ThresholdPercent >= _clientProperties.Get("piggyBank.thresholds.third", 0.9)) {
                //3rd threshhold piggy bank
                using (_piggyBankClientEvents.WithEventInitiator(PiggyBankEventInitiator.AlmostFullToast))
                    await Operation.Context.StartChildOperation<PiggyBankPurchaseImmediatelyOperation>().ConfigureAwait(false);
            }
            else {
                //others places
                await Operation.Context.StartChildOperation<PiggyBankPurchaseImmediatelyOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Skips the inbox tutorial and runs the inbox popup flow with intercom hidden until it
        /// ends.
        /// </summary>
        private async Task OnInboxBtnClicked() {
            //hide intercom button while inbox popup is displayed
            HideIntercom();
            _tutorialManager.SkipTutorialByName(TutorialName.InboxTutorial);
            await _flowCoordinator.ExecuteFlow(new FlowDescription("InboxPopup",
                                                                   new FlowActionDescription("InboxPopup"))).ConfigureAwait(false);
            ShowIntercom();
        }

        /// <summary>
        /// Redraws user and levels with animation whenever the user info changes.
        /// </summary>
        private void OnUserChanged() {
            _controllerHelper.SetUser(_userInfoHolder.User, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, true);
        }

        /// <summary>
        /// Endless offer first: enable the button and restart its countdown. Otherwise an activated
        /// personal offer enables the button only when timed (duration above 0) and tracks it; with
        /// neither, the button is disabled.
        /// </summary>
        public void RefreshOfferButton() {
            var endlessOffer = GetCurrentEndlessOffer();
            if (endlessOffer != null) {
                _controllerHelper.EnablePersonalOffer(true);
                StartOfferTimer(endlessOffer.CampaignId.ToString()); //StopOfferTimer removes subscribtion (and setups it again) bc controller helper timer doesn't work for PO
                UpdateOfferTimer();
            } else if (_personalOffersManager.IsActiveOfferActivated(DateTime.Now)) {
                var offer = _personalOffersManager.ActiveOffer;
                var durationInSeconds = offer?.PersonalOffer?.DurationInSeconds ?? 0;
                var enabled = durationInSeconds > 0;
                _controllerHelper.EnablePersonalOffer(enabled);
                TryToStartPersonalOffer(offer);
            } else {
                _controllerHelper.DisablePersonalOffer();
            }
        }

        /// <summary>
        /// Runs the XP booster popup flow with intercom hidden until it ends.
        /// </summary>
        private async Task ExperienceBoostersClicked() {
            HideIntercom();
            await _flowCoordinator.ExecuteFlow(new FlowDescription("xp_blast_popup", new FlowActionDescription("xp_blast_popup"))).ConfigureAwait(false);
            ShowIntercom();
        }

        /// <summary>
        /// Clicking the XP bar skips the XP tutorial.
        /// </summary>
        private void onXpProgressClicked() {
            _tutorialManager.SkipTutorialByName(TutorialName.XPTutorial);
        }

        /// <summary>
        /// A long touch on the XP bar reports a NotImplementedException to analytics; nothing is
        /// thrown.
        /// </summary>
        private void WantToCrash() {
            _analyticsService.LogException(new NotImplementedException("FAKE CRASH"));
        }

        /// <summary>
        /// Both offer events only refresh the inbox count here; the countdown is handled by
        /// Offer_Received and Offer_Finished.
        /// </summary>
        private void OnOfferReceived(Offer arg) {
            DisplayInbox(); 
        }

        private void OnOfferFinished(Offer arg) {
            DisplayInbox();
        }

        /// <summary>
        /// Shows a fixed count and freezes it; DisplayInbox does nothing until UnlockInbox is
        /// called.
        /// </summary>
        public void LockInbox(int count) {
            _inboxLocked = true;
            _controllerHelper.Show(count, false, false);
        }

        /// <summary>
        /// Clears the lock and redraws the live count.
        /// </summary>
        public void UnlockInbox() {
            _inboxLocked = false;
            DisplayInbox();
        }

        private bool _inboxLocked;
        /// <summary>
        /// async void; when the inbox feature is on (default true) and not locked, the badge shows
        /// inbox items plus unread intercom messages, so 3 items and 2 messages show 5.
        /// </summary>
        public async void DisplayInbox() {
            if (_clientProperties.Get("features.inbox.enabled", true) && !_inboxLocked) {
                var inboxCounter = _inboxCounter.GetItemCount();
                var intercomCount = await _intercom.GetUnreadMessagesCount();
                _controllerHelper.Show(inboxCounter + intercomCount, false, false);
            }
        }

        /// <summary>
        /// Switches the level area to its rolling state and records when it started.
        /// </summary>
        public void RollXpPercentage() {
            View.levelStructure_levelStructure_skill_progress();

            _rollXpPercentageStartTime = DateTime.Now;
        }

        /// <summary>
        /// Keeps the rolling state for at least 3 s: stopping 1.2 s after the start waits another
        /// 1.8 s before switching back.
        /// </summary>
        public async void StopRollingXpPercentage() {
            if (DateTime.Now - _rollXpPercentageStartTime > TimeSpan.FromSeconds(3d)) {
                View.levelStructure_levelStructure_skill();
            } else {
                var timeToWait = TimeSpan.FromSeconds(3d) - (DateTime.Now - _rollXpPercentageStartTime);
                await Task.Delay(timeToWait);
                View.levelStructure_levelStructure_skill();
            }
            
        }
        
        /// <summary>
        /// Any change in unread intercom conversations recomputes the inbox badge.
        /// </summary>
        private void IntercomUnreadConversationCountChanged(object sender, UnreadCountEventArgs e) {
            DisplayInbox();
        }

        /// <summary>
        /// Runs on a background task: updates the badge with inbox items only, waits the configured
        /// delay in seconds (default 10, that is 10000 ms), then shows the piggy inbox view and
        /// sends it "hide" after 4 s; view work is marshalled onto the game context.
        /// </summary>
        public void DisplayPiggyInboxTooltip() {
            Task.Run(
                async () => {
                    ContextMarshaller.Marshal(View.Game, () => {
                                                  var inboxCounter = _inboxCounter.GetItemCount();
                                                  _controllerHelper.Show(inboxCounter, false, false);
                                              });

                    var delayTime = _clientProperties.Get("piggyBank.CollectiblesDelay", 10);
                    await Task.Delay(1000 * delayTime);

                    var res = _viewFactory.CreateView<PopupsPiggyBankPopupPiggyInboxViewBase>();
                    ContextMarshaller.Marshal(View.Game, () => {
                                                  View.InboxContentHolder.AddChild(res);
                                                  res.Modes.SendEvent("show");
                                              });
                    await Task.Delay(4000);
                    ContextMarshaller.Marshal(View.Game, () => { res.Modes.SendEvent("hide"); });
                });
        }

        /// <summary>
        /// The delay is in milliseconds; the tooltip is shown for 4 s, hidden, and removed with
        /// disposal 1 s later so the hide animation can finish.
        /// </summary>
        public void DisplayWelcomeFSPackageInboxTooltip(int delay) {
            Task.Run(
                async () => {
                    await Task.Delay(delay);

                    PopupsSystemPopupswelcomePackageTooltipViewBase res =
                        _viewFactory.CreateView<PopupsSystemPopupswelcomePackageTooltipViewBase>();
                    ContextMarshaller.Marshal(View.Game, () => {
                                                  View.InboxContentHolder.AddChild(res);
                                                  res.Modes.SendEvent("show");
                                              });
                    await Task.Delay(4000).ConfigureAwait(false);
                    ContextMarshaller.Marshal(View.Game, () => { res.Modes.SendEvent("hide"); });
                    await Task.Delay(1000).ConfigureAwait(false); // offset for hiding animation
                    ContextMarshaller.Marshal(View.Game, () => View.InboxContentHolder.RemoveChild(res, ComponentRemoveMode.Dispose));
                });

        }

        /// <summary>
        /// Null when the helper is null.
        /// </summary>
        public bool? IsHighRollerMode => _controllerHelper?.IsHighRollerMode;

        /// <summary>
        /// Queues the tooltip through the toast shower and waits for it when it starts within about
        /// 4 s: after 2000 the caller waits for the hide to finish if the toast has started,
        /// otherwise checks once more after another 2000 and returns without waiting if it still
        /// has not started.
        /// </summary>
        public async Task ShowCustomInboxTooltip(Node tooltipView, string statesNodeName, string showState, string hideState)
        {
            ContextMarshaller.Marshal(View.Game,
              () =>
              {
                  var inboxCounter = _inboxCounter.GetItemCount();
                  _controllerHelper.Show(inboxCounter, false, false);
              });

            // When the states node is missing, the tooltip is still added and removed, only
            // without show and hide events.
            var statesNode = tooltipView.FindById(statesNodeName);

            TaskCompletionSource<bool> completion = null;
            _toastShower.QueryToast(new ActionToast(
                _ =>
                {
                    // Created only when the toast actually starts, so a null value later tells the
                    // caller the toast has not been shown yet.
                    completion = new TaskCompletionSource<bool>();
                    ContextMarshaller.Marshal(View.Game,
                       () =>
                       {
                           View.InboxContentHolder.AddChild(tooltipView);
                           if (statesNode != null)
                           {
                               statesNode.SendEventIfNeeded(showState);
                           }
                       });
                },
                _ =>
                {
                    ContextMarshaller.Marshal(View.Game,
                    async () =>
                    {
                        if (statesNode != null)
                        {
                            statesNode.SendEventIfNeeded(hideState);
                        }
                        await Task.Delay(1000); // offset for hiding animation
                        View.InboxContentHolder.RemoveChild(tooltipView, ComponentRemoveMode.Dispose);
                        // Released only after the tooltip is removed, so awaiting callers resume
                        // once the holder is clear.
                        completion.TrySetResult(true);
                    });
                }, 4000, "show_inbox_tooltip_custom"));

            // Gives the toast shower time to start the toast before checking whether there is a
            // completion to wait for.
            await GameTimer.Wait(2000).ConfigureAwait(false);
            if (completion != null)
            {
                await completion.Task.ConfigureAwait(false);
            }
            else
            {
                await GameTimer.Wait(2000).ConfigureAwait(false);
                if (completion != null)
                {
                    await completion.Task.ConfigureAwait(false);
                }
            }
        }
    }
}
