/*
 * Drives the top panel shown in the lobby and inside games. OnInitializeAsync wires view buttons
 * and service events, and the click handlers start flows or child operations through the operation
 * context. OnStop detaches the handlers that were attached directly; handlers passed to
 * SetupEventHandler are given both an add and a remove delegate. The displayed balance follows the
 * user's real balance minus a locked amount, and spin code can lower the shown balance ahead of a
 * result and later resume or copy it back. The controller also runs a per-frame progressive
 * jackpot ticker fed by View.Updated, a countdown timer for personal offers, and piggy bank,
 * challenge and XP booster indicators.
 */
using Autofac;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.BaseViews.Views;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Operations.MessagePanels.Validation;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.UI;
using Solrivex.Features.Challenges.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.UI;
using Solrivex.Features.DailyBonus;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.Jackpot;
using Solrivex.Features.Jackpot.ClientEvents;
using Solrivex.Features.Login;
using Solrivex.Features.PersonalOffers.Resources;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.Toasts;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Features.ProgressiveJackpot.Services;
using Solrivex.Features.ProgressiveJackpot.Toasts;
using Solrivex.Features.ProgressiveJackpot.UI;
using Solrivex.Features.Rate;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.Toasts;
using Solrivex.Features.Tutorial;
using Solrivex.Machines;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Game.Dto.Orientation;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// The view is a TopPanel node. One object serves spin animation, balance updating, feature
    /// promotions, top buttons and the challenge indicator, and it is registered with the balance
    /// updater registrator while it runs.
    /// </summary>
    public class TopPanelController : OperationControllerBase<ITopPanelContainerOperation, Lobby.TopPanel>,
        ITopPanelController,
        IController,
        ISpinAnimation,
        ITopPanelFeaturePromotionsControl,
        IBalanceUpdater,
        ITopButtonsController,
        IChallengeIndicatorController
    {
        /// <summary>
        /// A single static logger shared by every instance of the controller.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TopPanelController");

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBalanceUpdaterRegistrator _registrator;

        private readonly IFlowFacade _flowFacade;
        private readonly IClientProperties _clientProperties;

        private readonly IChallengeManager _challengeManager;
        private readonly IFlowCoordinator _flowCoordinator;

        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IJackpotManager _jackpotManager;
        /// <summary>
        /// Built in the constructor around the jackpot manager and this controller. It is
        /// registered with the slot API watcher during initialization and unregistered in OnStop.
        /// </summary>
        private readonly JackpotListener _slotListener;
        private readonly ISlotApiWatcher _slotApiWatcher;

        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFbLogger _fbLogger;

        /// <summary>
        /// The offer whose remaining time the countdown shows. StartOfferTimer sets it, and each
        /// tick reads its start time and duration.
        /// </summary>
        private Offer _trackedOffer;
        private readonly IPiggyBankManager _piggyBankManager;

        private readonly IJackpotClientEvents _jackpotClientEvents;
        private readonly IBeSocialClientEvents _beSocialClientEvents;
        private readonly IToastShower _toastShower;

        private readonly IProgressiveJackpotService _progressiveJackpotService;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        private readonly IPiggyBankClientEvents _piggyBankClientEvents;

        private readonly ITutorialManager _tutorialManager;

        private readonly IUserAvatarProvider _userAvatarProvider;

        private readonly IGameIconProvider _gameIconProvider;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        private readonly XpBoosterInfoHolder _xpBoosterInfoHolder;

        private readonly IShopGiftService _shopGiftService;

        /// <summary>
        /// The personal offer countdown timer. It is null while no countdown runs, and
        /// StopOfferTimer stops it, detaches the handler and nulls it.
        /// </summary>
        private GameTimer _timer;

        /// <summary>
        /// CurrentBalance subtracts this amount from the real balance. LockBalance replaces it
        /// rather than adding to it, so a balance of 1000 with 200 locked shows 800.
        /// </summary>
        private double _lockedBalance;
        /// <summary>
        /// True after InitChallenges finds the feature off. While it is true, OnUserChanged retries
        /// InitChallenges, so the feature can switch on after a user update.
        /// </summary>
        private bool _challengesDisabled;
        /// <summary>
        /// Read from a client property during initialization. It picks between the normal and the
        /// XP-off variants of the star animation.
        /// </summary>
        private bool _xpBoosterEnabled;

        public TopPanelController(
            TopPanel view,
            ITopPanelContainerOperation operation,
            IUserInfoHolder userInfoHolder,
            IAnalyticsService analyticsService,
            IBalanceUpdaterRegistrator registrator,
            IFlowFacade flowFacade,
            IClientProperties clientProperties,
            IChallengeManager challengeManager,
            IFlowCoordinator flowCoordinator,
            IPersonalOffersManager personalOffersManager,
            IJackpotManager jackpotManager,
            ISlotApiWatcher slotApiWatcher,
            IAuthorizationHolder authorizationHolder,
            IFbLogger fbLogger,
            IPiggyBankManager piggyBankManager,
            IJackpotClientEvents jackpotClientEvents,
            IBeSocialClientEvents beSocialClientEvents,
            IToastShower toastShower,
            IProgressiveJackpotService progressiveJackpotService,
            IProgressiveJackpotClientEvents progressiveJackpotClientEvents,
            IPiggyBankClientEvents piggyBankClientEvents,
            ITutorialManager tutorialManager,
            IUserAvatarProvider userAvatarProvider,
            IGameIconProvider gameIconProvider,
            ILobbyArenaHolder lobbyArenaHolder,
            XpBoosterInfoHolder xpBoosterInfoHolder,
            IShopGiftService shopGiftService) : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _analyticsService = analyticsService;
            _registrator = registrator;
            _flowFacade = flowFacade;
            _clientProperties = clientProperties;
            _challengeManager = challengeManager;
            _flowCoordinator = flowCoordinator;
            _personalOffersManager = personalOffersManager;
            _jackpotManager = jackpotManager;
            _authorizationHolder = authorizationHolder;
            _fbLogger = fbLogger;
            _piggyBankManager = piggyBankManager;
            _jackpotClientEvents = jackpotClientEvents;
            _beSocialClientEvents = beSocialClientEvents;
            _toastShower = toastShower;
            _progressiveJackpotService = progressiveJackpotService;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
            _piggyBankClientEvents = piggyBankClientEvents;
            _tutorialManager = tutorialManager;
            _userAvatarProvider = userAvatarProvider;
            _gameIconProvider = gameIconProvider;
            _lobbyArenaHolder = lobbyArenaHolder;
            _xpBoosterInfoHolder = xpBoosterInfoHolder;
            _shopGiftService = shopGiftService;

            // The listener receives this controller, so jackpot updates seen by the slot API
            // watcher can reach the panel.
            _slotListener = new JackpotListener(jackpotManager, this);
            _slotApiWatcher = slotApiWatcher;
        }

        /// <summary>
        /// Time in milliseconds for the ticker to scroll one base width. Each ticker update
        /// re-reads the client property, with the current value as the default.
        /// </summary>
        private double _tickerCycleDuration = 1000;

        /// <summary>
        /// All setup runs here with no awaits. Values are drawn first, then event handlers are
        /// attached, then each feature is rendered once so the panel starts in a consistent state.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            //"mgap.buyButtonLabelEnabled" (boolean) - show MGAP label on the buy button
            bool mgapLabelEnabled = _clientProperties.Get("mgap.buyButtonLabelEnabled", false);
            View.SetBuyButtonMgapLabelEnabled(mgapLabelEnabled);

            // The gift label shows whenever gift info exists. The same check runs again after a
            // purchase and in RegularMode.
            View.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);
            // The panel mode depends on whether the container is the main lobby or a game.
            View.SetPanelMode(Operation.ContainerType);

            // Draws the user and balance without animation, so the panel shows current values
            // before any event arrives.
            ResumeUpdate(false);

            View.BackBtnClicked += BackBtnClicked;
            // A long touch on the XP bar sends a made-up NotImplementedException to analytics
            // exception logging.
            View.XpProgressLongTouch += WantToCrash;
            View.XpProgressClicked += onXpProgressClicked;

            _userInfoHolder.UserChanged += OnUserChanged;

            _xpBoosterInfoHolder.XpBoosterInfoStarted += OnXpBoosterInfoStarted;
            _xpBoosterInfoHolder.XpBoosterInfoFinished += OnXpBoosterInfoFinished;

            // Each call passes an add lambda, a remove lambda and a Task-returning handler, so the
            // subscription can be undone without OnStop listing it.
            SetupEventHandler(act => View.MenuBtnClicked += act, act => View.MenuBtnClicked -= act, SettingsBtnClicked);
            SetupEventHandler(act => View.BuyBtnClicked += act, act => View.BuyBtnClicked -= act, BuyBtn_Clicked);
            SetupEventHandler(act => View.balanceBtnClicked += act, act => View.balanceBtnClicked -= act, BalanceBtn_Clicked);

            SetupEventHandler(act => View.OfferBtnClicked += act, act => View.OfferBtnClicked -= act, Offer_Clicked);
            SetupEventHandler(act => View.XPBoostBtnClicked += act, act => View.XPBoostBtnClicked -= act, ExperienceBoostersClicked);

            // Paired with Unregister in OnStop.
            _registrator.Register(this);

            // OfferReceived goes through SetupEventHandler because its handler returns a Task.
            // OfferFinished is attached directly and removed in OnStop.
            SetupEventHandler<Offer>(act => _personalOffersManager.OfferReceived += act, act => _personalOffersManager.OfferReceived -= act, Offer_Received);
            _personalOffersManager.OfferFinished += Offer_Finished;

            // Shows an offer that was already active before this panel existed.
            RefreshOfferButton();

            // Only the main lobby panel gates offer creation on child contexts, and it resumes
            // creation right away because it starts with none open.
            if (Operation.ContainerType == TopPanelContainerType.MainLobby)
            {
                Operation.Context.ChildContextCountChanged += SuspendResumeOffersOnChildContextChange;
                _personalOffersManager.ResumeOfferCreation();
            }

            _slotApiWatcher.RegisterListener(_slotListener);
            // Applies the lobby layout and the gift label state.
            RegularMode();

            _xpBoosterEnabled = _clientProperties.Get("features.experienceBoosters.enabled", false);
            
            // When boosters are off, the star is put in its XP-off default state to match the
            // variant StartAnim will later use.
            if (!_xpBoosterEnabled)
                View.star_defaultXPOff();

            SetupEventHandler(act => View.ChallengesBtnClicked += act, act => View.ChallengesBtnClicked -= act, ChallengeButtonClicked);
            SetupEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, CollectBtnClicked);

            // Challenge events are subscribed only in the game container, and only when the
            // feature is enabled.
            InitChallenges();

            SetupEventHandler(act => View.PiggyBankBtnClicked += act, act => View.PiggyBankBtnClicked -= act, PiggyBankClicked);
            SetupEventHandler(act => View.BuyPiggyBtnClicked += act, act => View.BuyPiggyBtnClicked -= act, BuyPiggyBankClicked);
            SetupEventHandler(act => View.TutorialBtnClicked += act, act => View.TutorialBtnClicked -= act, PiggyBankTutorialClicked);
            
            SetupActionEventHandler(act => _piggyBankManager.PiggyBankStateChanged += act, act => _piggyBankManager.PiggyBankStateChanged -= act, OnPiggyBankChanged);
            // Renders the piggy bank once. PiggyBankStateChanged re-renders it through
            // OnPiggyBankChanged.
            SetupPiggyBank();

            View.EnableInviteBtn();

            View.UpdateXpBoosterInfo(_xpBoosterInfoHolder.XpBoosterInfo);

            // View.Updated delivers the elapsed frame time, so the ticker advances once per frame
            // until OnStop detaches it.
            View.Updated += UpdateProgressiveJackpot;
            SetupActionEventHandler<ProgressiveJPWinnerHistory>(arg => _progressiveJackpotService.UserWin += arg, arg => _progressiveJackpotService.UserWin -= arg, OnProgressiveJackpotWin);
            SetupActionEventHandler(act => View.GoBtnClicked += act, act => View.GoBtnClicked -= act, JackpotGoBtnClicked);
            // Lays out the ticker immediately. Even with zero elapsed time the strip moves 1px,
            // because the shift is clamped to at least 1.
            UpdateProgressiveJackpot(TimeSpan.Zero);
        }

        /// <summary>
        /// Records the panel button event before starting the progressive jackpot popup flow.
        /// </summary>
        private void JackpotGoBtnClicked()
        {
            _progressiveJackpotClientEvents.JackpotPanel(JackpotPanelEventValue.Button);
            _flowCoordinator.StartFlow(new FlowDescription("open_progressive_jackpot_popup",
                new FlowActionDescription("open_progressive_jackpot_popup")));
        }

        /// <summary>
        /// An async void event handler that builds the win toast. The avatar fetch races a 5 second
        /// delay: if the delay finishes first, the icon stays null and the toast is shown without
        /// it. Analytics records whether the avatar and the machine icon were each found.
        /// </summary>
        private async void OnProgressiveJackpotWin(ProgressiveJPWinnerHistory winInfo)
        {
            Task<Texture2D> iconTask = _userAvatarProvider.GetIcon(winInfo.SocialId, View.UserAva.BoundingRect.Size);
            // WhenAny returns whichever task finishes first and does not cancel the other, so a
            // slow avatar fetch keeps running after the timeout.
            Task winner = await Task.WhenAny(iconTask, Task.Delay(5000));

            Texture2D icon = null;
            if (winner == iconTask)
            {
                try
                {
                    // Awaiting the finished task rethrows its fault, which is why the await sits
                    // in a try. A failed fetch leaves the icon null.
                    icon = await iconTask.ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Log.Warn("Avatar fetch for the progressive jackpot win toast failed", ex);
                }
            }

            Node iconFrame = null;
            var machineInfo = _lobbyArenaHolder.GetMachineById(winInfo.MachineId);
            if (machineInfo != null)
            {
                // Uses the "1x1" icon size. A null result, like an unknown machine id, leaves the
                // toast without a frame.
                iconFrame = _gameIconProvider.TryGetIconNodeBySize(machineInfo, "1x1");
            }

            _progressiveJackpotClientEvents.WinNotification(icon != null, iconFrame != null, winInfo.UserId, winInfo.JackpotName);
            _toastShower.QueryToast(new ProgressiveJackpotWinToast(View, winInfo, _progressiveJackpotService.GetCrmMultiplier(winInfo.JackpotName), icon, iconFrame));
        }

        /// <summary>
        /// Runs every frame. When the service is disabled, only the coming-soon state is applied,
        /// on the game context, and nothing else updates. A hidden jackpot is first restored to its
        /// default state.
        /// </summary>
        private void UpdateProgressiveJackpot(TimeSpan elapsedTime)
        {
            if (!_progressiveJackpotService.Enabled)
            {
                ContextMarshaller.Marshal(View.Game, () => View.Jackpot_coming_soon_Sync());
                return;
            }

            if (View.IsJackpotHidden())
            {
                View.Jackpot_default_Sync(true);
            }

            UpdateJackpotTicker(elapsedTime);

            double crmMultiplier = _progressiveJackpotService.GetMaxCrmMultiplier();
            // The boost badge shows only when the multiplier is neither 1 nor 0. A value of 1.5
            // shows it, while 1 or 0 hide it.
            if (Math.Abs(crmMultiplier - 1) > double.Epsilon && Math.Abs(crmMultiplier) > double.Epsilon)
            {
                View.MultiplierText.Text = crmMultiplier.Format(2);
                ContextMarshaller.Marshal(View.Game, () => View.JackpotBoosted_show_multiplier_Sync());
            }
            else
            {
                ContextMarshaller.Marshal(View.Game, () => View.JackpotBoosted_hide_multiplier_Sync());
            }
        }

        // The spacing between the texts (when they're not transitioning)
        private double _spacing;
        // The text nodes in proper order (grand, major, minor)
        private List<BitmapTextNode> _currentJackpotTexts;
        // The width of the fixed-sized first item
        private int _baseShiftWidth;
        /// <summary>
        /// Scrolls the three jackpot amounts as one strip. Each call chains every item after its
        /// left neighbour, shifts all items left, then moves any item that has left the screen to
        /// the right end, so the strip loops.
        /// </summary>
        private void UpdateJackpotTicker(TimeSpan elapsedTime)
        {
            // First-time initialization
            if (_currentJackpotTexts == null)
            {
                // Lazy setup on the first call. The list order is the left-to-right order on
                // screen and changes as items wrap.
                _currentJackpotTexts = new List<BitmapTextNode>
                {
                    View.GrandText,
                    View.MajorText,
                    View.MinorText
                };

                // Store the spacing
                _spacing = View.MajorText.TransformModel.Position.X - View.GrandText.TransformModel.Position.X
                    - View.GrandText.TextLineRenderer.TextBounds.Width;
                // The grand text's width at setup becomes a fixed scroll unit. Later width changes
                // do not alter the speed.
                _baseShiftWidth = View.GrandText.TextLineRenderer.TextBounds.Width;
            }

            // Update all the texts
            View.GrandText.Text = _progressiveJackpotService.GetGrandJackpot().Format(2);
            // The texts are refreshed before layout, so the chaining below uses widths that match
            // the new amounts.
            View.MajorText.Text = _progressiveJackpotService.GetMajorJackpot().Format(2);
            View.MinorText.Text = _progressiveJackpotService.GetMinorJackpot().Format(2);

            // Position all the texts (x-coordinates) side-by-side
            for (int i = 1; i < _currentJackpotTexts.Count; i++)
            {
                // Item 0 keeps its position, and each later item goes at its neighbour's x plus
                // that neighbour's width plus the spacing. For example, x 10 with width 80 and
                // spacing 20 places the next item at 110.
                _currentJackpotTexts[i].TransformModel.Position = new Vector2D(
                    (float)(_currentJackpotTexts[i - 1].TransformModel.Position.X
                    + _currentJackpotTexts[i - 1].TextLineRenderer.TextBounds.Width
                    + _spacing),
                    _currentJackpotTexts[i - 1].TransformModel.Position.Y);

                _tickerCycleDuration = _clientProperties.Get("progressiveJackpot.tickerCycleDuration", _tickerCycleDuration);
            }

            // Shift all the texts to the left
            // the shift is based on the elapsed time, and how long it will take to reach the last text
            // We must either use the exactly calculated shift, or a minimum of 1px.
            double calculatedShift = Math.Max(1, (elapsedTime.TotalMilliseconds / _tickerCycleDuration) * _baseShiftWidth);
            // The shift is (elapsed ms / cycle ms) × base width, at least 1px. With 16 ms, a 1000
            // ms cycle and a width of 120, the shift is 1.92px. With 5 ms it would be 0.6px, so it
            // becomes 1px.
            for (int i = 0; i < _currentJackpotTexts.Count; i++)
            {
                _currentJackpotTexts[i].TransformModel.Position = new Vector2D(
                    (float)(_currentJackpotTexts[i].TransformModel.Position.X - calculatedShift),
                    _currentJackpotTexts[i].TransformModel.Position.Y);
            }

            // If the first item is completely off-screen, reset it back to the right and move the list around
            while (_currentJackpotTexts[0].TransformModel.Position.X + _currentJackpotTexts[0].TextLineRenderer.TextBounds.Width < 0)
            {
                // An item is off screen once x plus width is below 0. It is placed after index 2,
                // the last of the three, and rotated to the end. The loop repeats in case a large
                // shift pushed more than one item out.
                _currentJackpotTexts[0].TransformModel.Position = new Vector2D((float)
                    (_currentJackpotTexts[2].TransformModel.Position.X
                    + _currentJackpotTexts[2].TextLineRenderer.TextBounds.Width
                    + _spacing),
                    _currentJackpotTexts[0].TransformModel.Position.Y);
                // Adding the item to the end and removing it from the front rotates the list, so
                // index 0 is again the leftmost item.
                _currentJackpotTexts.Add(_currentJackpotTexts[0]);
                _currentJackpotTexts.RemoveAt(0);
            }
        }

        private void OnPiggyBankChanged()
        {
            SetupPiggyBank();
        }

        /// <summary>
        /// If the feature is enabled, the view renders straight from the manager. Otherwise the
        /// button goes to its disabled piggy state.
        /// </summary>
        private void SetupPiggyBank()
        {
            if (_piggyBankManager.Enabled)
            {
                View.DisplayPiggyBank(_piggyBankManager);
            }
            else
            {
                View.PiggyBankBtn_piggy_dis();
            }
        }

        /// <summary>
        /// The tutorial button takes the same path as the piggy bank button.
        /// </summary>
        private Task PiggyBankTutorialClicked()
        {
            return PiggyBankClicked();
        }

        /// <summary>
        /// An enabled piggy bank opens its child operation. A disabled one only shows a
        /// not-available toast.
        /// </summary>
        private async Task PiggyBankClicked()
        {
            if (_piggyBankManager.Enabled)
            {
                 await Operation.Context.StartChildOperation<PiggyBankClickOperation>().ConfigureAwait(false);
            }
            else
            {
                _toastShower.QueryToast(new PiggyNotAvailableToast());
            }
        }

        /// <summary>
        /// Chooses the action by fill ratio. At 1 or above it buys immediately, with Tutorial as
        /// the initiator. At or above the third threshold (0.9 unless configured) it buys
        /// immediately with Toast as the initiator. Below that it opens the toast click operation.
        /// With the default threshold, 0.95 buys with Toast and 0.5 opens the toast.
        /// </summary>
        private async Task BuyPiggyBankClicked()
        {
            _piggyBankClientEvents.TrackPiggyBankTutorialClicked();

            if (_piggyBankManager.ThresholdPercent >= 1f)
            {
                // The using block keeps the initiator set for the whole awaited purchase and
                // clears it when the block ends.
                using (_piggyBankClientEvents.WithEventInitiator(PiggyBankEventInitiator.Tutorial))
                {
                    await Operation.Context.StartChildOperation<PiggyBankPurchaseImmediatelyOperation>().ConfigureAwait(false);
                }
            }
            else if (_piggyBankManager.ThresholdPercent >= _clientProperties.Get("piggyBank.thresholds.third", 0.9))
            {
                using (_piggyBankClientEvents.WithEventInitiator(PiggyBankEventInitiator.Toast))
                {
                    await Operation.Context.StartChildOperation<PiggyBankPurchaseImmediatelyOperation>().ConfigureAwait(false);
                }
            }
            else
            {
                await Operation.Context.StartChildOperation<PiggyBankToastClickOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Resumes the tutorial that JackPotInfoBtn_Clicked paused.
        /// </summary>
        private void JackpotInfoCloseBtnClicked_Clicked()
        {
            _tutorialManager.Resume();
        }

        /// <summary>
        /// Pauses the tutorial while jackpot info is open. The close handler resumes it.
        /// </summary>
        private void JackPotInfoBtn_Clicked()
        {
            _tutorialManager.Pause();
            _jackpotClientEvents.TrackInfoClick();
        }

        /// <summary>
        /// Runs only in standalone mode. Success tracks the connect and logs the registration. A
        /// user cancel is recorded and swallowed, and any other failure is recorded as a fail and
        /// rethrown.
        /// </summary>
        private async Task Login_Clicked()
        {
            if (_authorizationHolder.IsStandAlone)
            {
                try
                {
                    await Operation.Context.StartChildOperation<FConnectOperation>().ConfigureAwait(false);
                    _analyticsService.TrackEvent("Fconnect", "FromSettings");

                    _beSocialClientEvents.TrackSuccess("jackpot_join");
                    _fbLogger.LogRegistrationCompleted("facebook");
                }
                catch (FacebookUserCancelledException)
                {
                    _beSocialClientEvents.TrackCancelled("jackpot_join");
                }
                catch (Exception ex)
                {
                    _beSocialClientEvents.TrackFail("jackpot_join", ex.ToString());
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// Sets _challengesDisabled from the feature flag. Once a call sees the feature on, the
        /// flag stays false, OnUserChanged stops calling back, and the game subscriptions below are
        /// made at most once.
        /// </summary>
        private void InitChallenges()
        {
            if (_challengeManager.FeatureEnabled)
            {
                _challengesDisabled = false;
                if (Operation.ContainerType == TopPanelContainerType.Game)
                {
                    InitChallengeProgress();

                    _challengeManager.ChallengeStateChanged += OnChallengeStateChanged;
                    _challengeManager.ChallengeStarted += OnChallengeStarted;
                }
            }
            else
            {
                _challengesDisabled = true;
            }
        }

        /// <summary>
        /// Shows progress only when the feature is enabled, the config is valid and the current
        /// challenge is not yet rewarded. The update is marshalled to the game context without
        /// animation.
        /// </summary>
        private void InitChallengeProgress()
        {
            if (_challengeManager.FeatureEnabled && _challengeManager.IsConfigValid &&
                !_challengeManager.Config.Info.Rewarded)
            {
                ContextMarshaller.MarshalAsync(View.Game,
                    () =>
                        View.SetChallengeProgress(_challengeManager.GetChallengeState(), animate: false));
            }
        }

        private void OnChallengeStarted()
        {
            InitChallengeProgress();
        }

        /// <summary>
        /// Live state changes animate. This differs from the initial draw, which does not.
        /// </summary>
        private void OnChallengeStateChanged(ChallengeState challengeState)
        {
            ContextMarshaller.MarshalAsync(View.Game,
                () => View.SetChallengeProgress(challengeState, animate: true));
        }

        private void OnXpBoosterInfoFinished()
        {
            View.UpdateXpBoosterInfo(null);
        }

        private void OnXpBoosterInfoStarted()
        {
            View.UpdateXpBoosterInfo(_xpBoosterInfoHolder.XpBoosterInfo);
        }

        /// <summary>
        /// When the user changes, a disabled challenge feature is retried before the user and level
        /// info are redrawn.
        /// </summary>
        private void OnUserChanged()
        {
            if (_challengesDisabled)
            {
                InitChallenges();
            }
            View.SetUser(_userInfoHolder.User, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig);
        }

        /// <summary>
        /// With an active offer, this starts or restarts its countdown. Otherwise the offer button
        /// is hidden.
        /// </summary>
        public void RefreshOfferButton()
        {
            if (_personalOffersManager.ActiveOffer != null)
            {
                View.EnablePersonalOffer();
                StartOfferTimer(_personalOffersManager.ActiveOffer);
            }
            else
            {
                View.DisablePersonalOffer();
            }
        }

        private async Task ExperienceBoostersClicked()
        {
            await _flowCoordinator.ExecuteFlow(new FlowDescription("xp_blast_popup",
                    new FlowActionDescription("xp_blast_popup"))).ConfigureAwait(false);
        }

        /// <summary>
        /// Tapping the XP bar skips the XP exchange reminder tutorial.
        /// </summary>
        private void onXpProgressClicked()
        {
            _tutorialManager.SkipTutorialByName(TutorialName.ExchangeXpReminder);
        }

        private void WantToCrash()
        {
            _analyticsService.LogException(new NotImplementedException("FAKE CRASH"));
        }

        /// <summary>
        /// Keeps a spinner up for the whole sequence. First it rewards the active task from the
        /// collect button's centre. If the challenge config is then missing, invalid or already
        /// rewarded, it redraws the indicator and stops. A completed but unrewarded challenge is
        /// rewarded; with no more challenges it ends on that state, and otherwise it refreshes the
        /// config before animating progress and offering the treasure tutorial.
        /// </summary>
        private async Task CollectBtnClicked()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await Operation.Context.StartOperation<RewardActiveTaskSafeOperation>(View.CollectBtn.GetNodeCenter()).ConfigureAwait(false);

                if (_challengeManager.Config == null || !_challengeManager.IsConfigValid ||
                    _challengeManager.Config.Info.Rewarded)
                {
                    Log.Warn("After refreshing challenge is finished, hiding indicator");
                    View.SetChallengeProgress(_challengeManager.GetChallengeState(), animate: false);
                    return;
                }

                ChallengeConfig curChallenge = _challengeManager.Config?.Info;
                if (curChallenge != null && curChallenge.IsCompleted() &&
                    !curChallenge.Rewarded)
                {
                    // Rewards the challenge before checking HasMoreChallenges, so the check sees
                    // the state after the reward.
                    await Operation.Context.StartOperation<RewardChallengeOperation>().ConfigureAwait(false);
                    if (!_challengeManager.HasMoreChallenges)
                    {
                        View.SetChallengeProgress(_challengeManager.GetChallengeState(), animate: false);
                        return;
                    }

                    // Loads the next challenge, so the animated progress below shows the new
                    // challenge rather than the finished one.
                    await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                }

                View.SetChallengeProgress(_challengeManager.GetChallengeState(), animate: true);

                await Operation.Context.StartChildOperation<DisplayTreasureTutorialIfNeededOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The spinner covers the refresh and stays until the challenges flow completes.
        /// </summary>
        private async Task ChallengeButtonClicked()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await RefreshAndShowChallenges().ConfigureAwait(false);
            }
        }

        private async Task RefreshAndShowChallenges()
        {
            await _flowCoordinator.RefreshAndShowChallenges(true).ConfigureAwait(false);
        }

        /// <summary>
        /// Nothing runs on start, because all setup happens in OnInitializeAsync.
        /// </summary>
        protected override void OnStart() { }

        /// <summary>
        /// Sets the initiator before running the flow, so it is already in place while the offer
        /// flow runs.
        /// </summary>
        private async Task Offer_Clicked()
        {
            TrackEventUtil.POInitiator = POInitiator.MainLobby;

            FlowDescription offerShowDescription = new FlowDescription("personal_offer",
                new FlowActionDescription("NotifyActiveOffer"));
            await _flowCoordinator.ExecuteFlow(offerShowDescription).ConfigureAwait(false);
        }

        /// <summary>
        /// A count of zero means no child context is open, so offer creation resumes. Any open
        /// child, such as a count of 1 for one popup, suspends it.
        /// </summary>
        private void SuspendResumeOffersOnChildContextChange(int childContextCount)
        {
            if (childContextCount == 0)
            {
                _personalOffersManager.ResumeOfferCreation();
            }
            else
            {
                _personalOffersManager.SuspendOfferCreation();
            }
        }

        /// <summary>
        /// Replaces any running timer so only one countdown ticks. It shows the remaining time at
        /// once, so the label is not stale until the first tick.
        /// </summary>
        private void StartOfferTimer(Offer offer)
        {
            _trackedOffer = offer;
            if (_timer != null)
            {
                StopOfferTimer();
            }
            _timer = new GameTimer(0, 1000);
            _timer.Elapsed += OfferTimer_Elapsed;
            View.EnablePersonalOffer();
            UpdateOfferTimer();
            _timer.Start();
        }

        private void UpdateOfferTimer()
        {
            // The end time is the start plus the duration, and the label shows end minus now. For
            // example, a start at 10:00:00 with 3600 s, checked at 10:15:30, shows 00:44:30.
            var endTime = _trackedOffer.StartTime.AddSeconds(_trackedOffer.PersonalOffer.DurationInSeconds);
            View.SetOfferTimer((endTime - DateTime.Now).ToString(@"hh\:mm\:ss"));
        }

        private void OfferTimer_Elapsed()
        {
            UpdateOfferTimer();
        }

        /// <summary>
        /// Only offers with a positive duration get a countdown. Others leave the button as it is.
        /// </summary>
        private async Task Offer_Received(Offer offer)
        {
            if (offer.PersonalOffer.DurationInSeconds > 0)
            {
                StartOfferTimer(offer);
            }
        }

        /// <summary>
        /// Uses the same positive-duration test as Offer_Received, so only offers that had a
        /// countdown hide the button and stop the timer.
        /// </summary>
        private void Offer_Finished(Offer offer)
        {
            if (offer.PersonalOffer.DurationInSeconds > 0)
            {
                View.DisablePersonalOffer();
                StopOfferTimer();
            }
        }

        /// <summary>
        /// Safe to call repeatedly. The handler is detached before the reference is dropped.
        /// </summary>
        private void StopOfferTimer()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Elapsed -= OfferTimer_Elapsed;
                _timer = null;
            }
        }

        /// <summary>
        /// In a game, buying skips the purchase tutorial. The gift label is re-checked after the
        /// shop flow returns.
        /// </summary>
        private async Task BuyBtn_Clicked()
        {
            if (Operation.ContainerType != TopPanelContainerType.MainLobby
                && Operation is GameOperation)
            {
                _tutorialManager.SkipTutorialByName(TutorialName.PurchaseTutorial);
            }

            await DoBuy(PaymentPageInitiator.HeaderBuyButton).ConfigureAwait(false);
            View.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);
        }

        private async Task BalanceBtn_Clicked()
        {
            await DoBuy(PaymentPageInitiator.HeaderBalanceButton).ConfigureAwait(false);
        }

        /// <summary>
        /// Both header buttons open the chips page of the shop, and only the initiator differs.
        /// </summary>
        private Task DoBuy(PaymentPageInitiator paymentPageInitiator)
        {
            return _flowCoordinator.ShowShop(paymentPageInitiator, ShopPage.Chips);
        }

        private async Task SettingsBtnClicked()
        {
            await _flowFacade.ExecuteSettings().ConfigureAwait(false);
        }

        /// <summary>
        /// Acts only inside a game. It skips the quit tutorial, completes the game operation with a
        /// back-to-lobby result, then tracks the click.
        /// </summary>
        private void BackBtnClicked()
        {
            if (Operation.ContainerType != TopPanelContainerType.MainLobby
                && Operation is GameOperation)
            {
                _tutorialManager.SkipTutorialByName(TutorialName.GameQuit);

                ((GameOperation)Operation).Complete(new BackToLobbyGameResult());

                // The event is tracked after Complete, so it is recorded only if completing the
                // operation did not throw.
                _analyticsService.TrackEvent(
                    new FluentClientEvent("top_panel", "back_to_lobby").WithEventValue("clicked"));
            }
        }

        /// <summary>
        /// Removes each direct subscription made at initialization, including the challenge and
        /// child context ones, even where they were never attached, then stops the countdown.
        /// </summary>
        protected override void OnStop()
        {
            View.BackBtnClicked -= BackBtnClicked;
            View.XpProgressLongTouch -= WantToCrash;
            View.XpProgressClicked -= onXpProgressClicked;
            View.Updated -= UpdateProgressiveJackpot;

            _userInfoHolder.UserChanged -= OnUserChanged;

            _xpBoosterInfoHolder.XpBoosterInfoStarted -= OnXpBoosterInfoStarted;
            _xpBoosterInfoHolder.XpBoosterInfoFinished -= OnXpBoosterInfoFinished;

            _challengeManager.ChallengeStateChanged -= OnChallengeStateChanged;
            _challengeManager.ChallengeStarted -= OnChallengeStarted;

            Operation.Context.ChildContextCountChanged -= SuspendResumeOffersOnChildContextChange;

            _registrator.Unregister(this);
            _slotApiWatcher.UnregisterListener(_slotListener);

            _personalOffersManager.OfferFinished -= Offer_Finished;
            StopOfferTimer();
        }

        /// <summary>
        /// Changes only the shown balance; the user's balance stays as it is. A display that has
        /// drifted by 1 or more from CurrentBalance is logged, tracked and reset first. For
        /// example, a real balance of 1000 with nothing locked and a bet of 50 shows 950, while a
        /// bet of 1200 throws and leaves the display unchanged.
        /// </summary>
        public void DecreaseBalanceAndStopUpdate(double decreaseAmount)
        {
            double visibleBalance = View.GetShownBalance();
            if (Math.Abs(visibleBalance - CurrentBalance) >= 1)
            {
                Log.Error($"Wrong balance displayed: {visibleBalance} visible; {CurrentBalance} real");
                _analyticsService.TrackEvent("Machine", "Errors",
                    $"Wrong balance displayed: {visibleBalance} visible; {CurrentBalance} real", 1);
                View.SetBalance(CurrentBalance, false);
            }

            // Uses CurrentBalance, so any locked amount already lowers what can be bet.
            double newBalance = CurrentBalance - decreaseAmount;

            if (newBalance < 0)
            {
                throw new NotEnoughBalanceException($"Can't afford the bet of {decreaseAmount} with the balance {CurrentBalance}");
            }

            Log.Info($"DecreaseBalanceAndStopUpdate. CurrentBalance={CurrentBalance}; DecreaseAmount={decreaseAmount}");
            View.SetBalance(newBalance, false);
        }

        private double CurrentBalance
        {
            get
            {
                // Real minus locked. A lock that pushes this below zero is logged, but the
                // negative value is still returned.
                double result = _userInfoHolder.User.Balance - _lockedBalance;
                if (_lockedBalance > 0 && result < 0)
                {
                    Log.Error($"Negative balance after locking real: {_userInfoHolder.User.Balance}, locked: {_lockedBalance}");
                }
                return result;
            }
        }

        public void PiggyBankAnim(double newPercent, bool animate = true)
        {
            View.PiggyAnim((float)newPercent, animate);
        }

        public void ResumeUpdateWithDisplayed(bool animate = true)
        {
            // Copies the shown balance back into the user model, adding the lock back. With 950
            // shown and 200 locked, the user balance becomes 1150 and CurrentBalance 950.
            _userInfoHolder.User.Balance = View.GetShownBalance() + _lockedBalance;
            ResumeUpdate(animate);
        }

        /// <summary>
        /// Redraws the user and level info, then sets the shown balance to CurrentBalance, animated
        /// unless told otherwise.
        /// </summary>
        public void ResumeUpdate(bool animate = true)
        {
            User user = _userInfoHolder.User;
            View.SetUser(user, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, animate);
            Log.Info($"ResumeUpdate. CurrentBalance={CurrentBalance}");
            View.SetBalance(CurrentBalance, animate);
        }

        /// <summary>
        /// Like ResumeUpdate, but the balance change is shown with coins flying from the given
        /// position. The user info is redrawn without animation.
        /// </summary>
        public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Gold)
        {
            User user = _userInfoHolder.User;
            View.SetUser(user, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, false);
            Log.Info($"ResumeUpdateWithCoin. CurrentBalance={CurrentBalance}");
            View.SetBalance(CurrentBalance, startPosition, coinType);
        }

        /// <summary>
        /// Adds to the view's target balance rather than the real one, so the user model is not
        /// changed.
        /// </summary>
        public void AddBalanceToShown(double sumToAdd)
        {
            User user = _userInfoHolder.User;
            View.SetBalance(View.TargetBalance + sumToAdd, true);
            View.SetUser(user, _userInfoHolder.CurLevelConfig, _userInfoHolder.NextLevelConfig, false);
        }

        /// <summary>
        /// Compares against the raw user balance, ignoring _lockedBalance. A null user returns
        /// false.
        /// </summary>
        public bool IsBalanceEnough(double sum)
        {
            return _userInfoHolder.User != null && _userInfoHolder.User.Balance >= sum;
        }

        /// <summary>
        /// Sets the lock to this amount and replaces any earlier one.
        /// </summary>
        public void LockBalance(double lockAmount)
        {
            Log.Info($"LockBalance. CurrentBalance={CurrentBalance}; LockAmount={lockAmount}");
            _lockedBalance = lockAmount;
        }

        public void UnlockBalance()
        {
            Log.Info($"UnLockBalance. CurrentBalance={CurrentBalance}");
            _lockedBalance = 0;
        }

        public int PanelHeight => View.BoundingRect.Height;

        public Node GetView()
        {
            return View;
        }

        /// <summary>
        /// Whether an offer is active is passed to the view's lobby screen layout.
        /// </summary>
        public void ScreenMode(string postfix = "")
        {
            View.LobbyScreenMode(_personalOffersManager.ActiveOffer != null);
        }

        public void RegularMode()
        {
            View.SetBuyButtonShopGiftLabelEnabled(_shopGiftService.ShopGiftInfo != null);
            View.LobbyMode(_personalOffersManager.ActiveOffer != null);
        }

        public void StartAnim()
        {
            // Picks the star animation variant that matches the booster flag read at
            // initialization.
            if (_xpBoosterEnabled)
                View.star_anim();
            else
                View.star_animXPOff();
        }

        /// <summary>
        /// Sets the piggy fill to the current ratio without animation, and only when the feature is
        /// enabled.
        /// </summary>
        public void PiggyAnim()
        {
            if (_piggyBankManager.Enabled)
            {
                View.PiggyAnim((float)_piggyBankManager.ThresholdPercent, false);
            }
        }

        public void SetExperienceBoosterPromotion(bool active)
        {
            View.SetExperienceBoosterAnim(active);
        }

        /// <summary>
        /// Any mode not listed leaves the button as it is.
        /// </summary>
        public void DisplayParlaysButton(ParlaysButtonMode mode)
        {
            switch (mode)
            {
                case ParlaysButtonMode.NoPromo:
                    View.FeaturePanelStates_parlaysOn();
                    break;
                case ParlaysButtonMode.NewNoPromo:
                    View.FeaturePanelStates_parlaysNewOn();
                    break;
                case ParlaysButtonMode.Promo:
                    View.FeaturePanelStates_parlaysOnPromo();
                    break;
            }
        }

        /// <summary>
        /// Hiding parlays is done by re-applying the piggy bank state.
        /// </summary>
        public void HideParlaysButton()
        {
            SetupPiggyBank();
        }

        /// <summary>
        /// Sets the tooltip text before showing it.
        /// </summary>
        public void PiggyBankNewBalanceTooltip(double newBalance)
        {
            View.PiggyBankBalance.Text = newBalance.Format(2);
            View.PiggyBankBtn_tooltip_0();
        }

        public void PiggyBankAlmostFullTooltip()
        {
            View.PiggyBankBtn_tooltip_1();
        }

        public void PiggyBankFullTooltip()
        {
            View.PiggyBankBtn_tooltip_2();
        }

        public void PiggyHideTooltip()
        {
            View.PiggyBankBtn_tooltip_hide();
        }

        /// <summary>
        /// A new list is built on every read.
        /// </summary>
        public List<ButtonNode> PiggyToastCloseButtons => new List<ButtonNode> { View.CloseBtn, View.PiggyBankBtn, View.BuyPiggyBtn };

        public void DisplayPiggyTutorial()
        {
            View.ShowPiggyTutorial();
        }

        /// <summary>
        /// Marshalled asynchronously to the game context, so callers do not wait for the view
        /// change.
        /// </summary>
        public void DisableIndicator(bool force = false)
        {
            ContextMarshaller.MarshalAsync(View.Game, () => View.EnterChallengeDisState(force));
        }

        public void EnableIndicator()
        {
            ContextMarshaller.MarshalAsync(View.Game, () => View.ExitChallengeDisState());
        }
    }
}
