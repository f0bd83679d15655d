/*
 * Runs the lobby screen. It registers itself in the lifetime scope under several interfaces,
 * subscribes to user, challenge, download, navigator and view events in OnInitializeAsync, and
 * drops the direct subscriptions in OnStop. A game icon tap goes through GameIconViewOnClicked to
 * an update prompt, StartMachine or a download. When that download finishes, OnMachineStatusChange
 * and MachineDownloaded call TryStartMachine for the machine remembered in _lastUserDownload.
 * StartMachine waits for the machine session to end, then ProcessGameResult restores the lobby
 * mode and scroll position and passes the result to the lifetime handler. Sub-screens are modes
 * entered with EnterMode, and OnEnteringMode and OnEnteredMode pause and resume the tutorial
 * around them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Autofac.Builder;
using Autofac.Core;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Flows;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Features.Avatars;
using Solrivex.Features.BeSocial.UI;
using Solrivex.Features.Challenges;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Challenges.UI;
using Solrivex.Features.Challenges.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.UI;
using Solrivex.Features.Common.Util;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.MachineVideo;
using Solrivex.Features.MachineVideo.ClientEvents;
using Solrivex.Features.MegaBonus.Services;
using Solrivex.Features.MegaBonus.UI.Toasts;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Privacy.UI;
using Solrivex.Features.Profile.ClientEvents;
using Solrivex.Features.Profile.UI;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Tutorial;
using Solrivex.Features.Vip.Services;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Lobby.Modes.Contests;
using Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard;
using Solrivex.Lobby.Lobby.Modes.HighRollerRoom;
using Solrivex.Lobby.Lobby.Modes.Leaderboard;
using Solrivex.Lobby.Lobby.Modes.ShareSheet;
using Solrivex.Lobby.Lobby.Popups;
using Solrivex.Machines;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Input;
using Pulse.Scene;
using ChallengeState = Solrivex.Features.Challenges.Services.ChallengeState;

namespace Solrivex.Lobby.Lobby
{
    public partial class LobbyController : ModeOperationControllerBase<ShowLobbyOperation, LobbyView>,
        IGameStartupHandler,
        IGameArena,
        ILobbySounds,
        ILobbyController,
        IFeaturePromotionsControl
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyController");

        /// <summary>
        /// Key used to register CheckTreasureVisibility with the visibility checker in
        /// Initialization and to remove it in OnStop. Both calls must use the same key.
        /// </summary>
        private const string GameIconTreasureCondition = "game_icon_treasure_condition";
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IResourceManager _resourceManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ITreasureBox _treasureBox;
        private readonly IContestSettings _contestSettings;
        private readonly ITreasurePlaceVisibilityChecker _treasurePlaceVisibilityChecker;
        private readonly IVipManager _vipManager;
        private readonly IAnalyticsService _analytics;
        private readonly IGameNavigator _gameNavigator;
        private readonly IChallengeManager _challengeManager;
        private readonly IClientProperties _clientProperties;
        private readonly IMachineController _machineController;
        private readonly IToastShower _toastShower;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAppLifetimeEventsHandler _appLifetime;
        private readonly IMachineVideoClientEvents _machineVideoClientEvents;
        private readonly IExceptionHandlerFacade _exceptionHandlerFacade;
        private readonly ICustomerSupport _customerSupport;
        private readonly ISplashManager _splashManager;
        private readonly IBrowser _browser;
        private readonly ITaskNavigator _taskNavigator;
        private readonly IShareSheetService _shareSheetService;
        private readonly ITutorialManager _tutorialManager;
        private readonly IHighRollerManager _highRollerManager;
        private readonly IBonusHolder _bonusHolder;
        private readonly IGameIconEvents _gameIconEvents;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        /// <summary>
        /// Created in the constructor. HandleGameLoading and HandleGameUnloading pass straight
        /// through to it.
        /// </summary>
        private LobbyResourcesUnloadHelper _lobbyResourcesUnloadHelper;
        /// <summary>
        /// True while the contests lock tooltip is on screen (about 3 seconds). OpenContests
        /// returns at once while it is set, so repeated taps neither stack tooltips nor enter
        /// contests.
        /// </summary>
        private bool _contestsTooltipShown = false;
        private bool _handlingClick = false;
        /// <summary>
        /// Machine the player asked to download. MachineDownloaded starts it when a download with a
        /// matching resource id finishes, and clears it when a different machine finishes.
        /// MachineWillAutostartAfterDownload compares against its id.
        /// </summary>
        private Machine _lastUserDownload = null;
        private ChallengeState _lastState = null;
        /// <summary>
        /// Emptied each time the challenge manager reports a reward.
        /// </summary>
        private readonly HashSet<long> _almostDoneToastTasks = new HashSet<long>();
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        /// <summary>
        /// Set at the start of TryStartMachine. OnAfterLogin reads it to put the lobby tutorial off
        /// until the player returns from a machine.
        /// </summary>
        private bool _willStartMachine = false;
        /// <summary>
        /// Lets the lobby tutorial start at most once, whether OnAfterLogin starts it or the
        /// BackedToLobbyFromMachine handler does.
        /// </summary>
        private bool _shownTutorial = false;
        /// <summary>
        /// Last challenge feature flag applied to the view. OnUserChanged compares it with the
        /// manager's flag, so the challenge setup and restore flow run again only when the flag
        /// flips.
        /// </summary>
        private bool _challengeEnabled = true;
        /// <summary>
        /// Counts the calls to ShowHighRollerRoomUnlockedTooltip that got past the wait for running
        /// flows. The tooltip shows only when this count is a multiple of the configured frequency,
        /// and the count goes back to 0 only after a tooltip is actually shown.
        /// </summary>
        private int _highRollerUnlockedTooltipShown = 0;
        /// <summary>
        /// Re-entry guard for ShowHighRollerRoomUnlockedTooltip. It is set while one call is
        /// waiting or displaying, and a second call returns at once.
        /// </summary>
        private bool _highRollerUnlockedTooltipInProcess = false;
        private ITutorialManagerLobby _tutorialManagerLobby;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IFeatureUnlockLevels _featureUnlockLevels;
        /// <summary>
        /// Types of the after-login processors of enabled features, collected in the constructor.
        /// OnAfterLogin resolves them from the lifetime scope.
        /// </summary>
        private readonly List<Type> _afterLoginHandlers;
        private readonly IPiggyBankPurchaseContinueTimer _piggyBankPurchaseContinueTimer;
        private readonly IAppState _appState;
        /// <summary>
        /// Force flag that goes with _lastUserDownload. When it is true, MachineDownloaded starts
        /// the machine whatever screen the lobby is showing.
        /// </summary>
        private bool _lastUserDownloadForceStart;
        private readonly ILifetimeScope _lifeTimeScope;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Stored by ProcessGameResult each time a game session ends with a back-to-lobby result.
        /// </summary>
        public BackToLobbyGameResult LastBackToLobbyGameResult { get; private set; }

        /// <summary>
        /// Raised by StartMachine once the machine session has returned and before the result is
        /// processed. OnAfterLogin subscribes the deferred tutorial start to it.
        /// </summary>
        public event Action BackedToLobbyFromMachine;

        private readonly IAppTrackingService _appTrackingService;
        private readonly IDeviceInfoProvider _deviceInfoProvider;

        private readonly IAuthorizationService _authorizationService;

        /// <summary>
        /// Stores the dependencies, makes this instance the answer for five interfaces within its
        /// lifetime scope, creates the resource unload helper and collects the after-login
        /// processor types.
        /// </summary>
        public LobbyController(
            LobbyView view,
            ShowLobbyOperation operation,
            IUserInfoHolder userInfoHolder,
            ILobbyArenaHolder lobbyArenaHolder,
            IResourceManager resourceManager,
            IAuthorizationHolder authorizationHolder,
            ILifetimeScope lifeTimeScope,
            IAnalyticsService analytics,
            IGameNavigator gameNavigator,
            IChallengeManager challengeManager,
            IClientProperties clientProperties,
            IMachineController machineDownloadManager,
            IToastShower toastShower,
            IFlowCoordinator flowCoordinator,
            ITreasureBox treasureBox,
            IContestSettings contestSettings,
            ITreasurePlaceVisibilityChecker treasurePlaceVisibilityChecker,
            IVipManager vipManager,
            IAppLifetimeEventsHandler appLifetime,
            IMachineVideoClientEvents machineVideoClientEvents,
            IExceptionHandlerFacade exceptionHandlerFacade,
            ICustomerSupport customerSupport,
            ISplashManager splashManager,
            IBrowser browser,
            ITaskNavigator taskNavigator,
            IShareSheetService shareSheetService,
            ITutorialManager tutorialManager,
            IHighRollerManager highRollerManager,
            IBonusHolder bonusHolder,
            IGameIconEvents gameIconEvents,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IConnectionTypeProvider connectionTypeProvider,
            ITutorialManagerLobby tutorialManagerLobby,
            IOrientationConfiguration orientationConfiguration,
            IPiggyBankManager piggyBankManager,
            IPiggyBankPurchaseContinueTimer piggyBankPurchaseContinueTimer,
            IAppState appState,
            IFeatureFactory featureFactory,
            IFeatureUnlockLevels featureUnlockLevels,
            IViewFactory viewFactory,
            IAppTrackingService appTrackingService,
            IDeviceInfoProvider deviceInfoProvider,
            IAuthorizationService authorizationService) 
            : base(view, operation, lifeTimeScope)
        {
            _userInfoHolder = userInfoHolder;
            _lobbyArenaHolder = lobbyArenaHolder;
            _resourceManager = resourceManager;
            _authorizationHolder = authorizationHolder;
            _analytics = analytics;
            _gameNavigator = gameNavigator;
            _challengeManager = challengeManager;
            _clientProperties = clientProperties;
            _machineController = machineDownloadManager;
            _toastShower = toastShower;
            _flowCoordinator = flowCoordinator;
            _treasureBox = treasureBox;
            _contestSettings = contestSettings;
            _treasurePlaceVisibilityChecker = treasurePlaceVisibilityChecker;
            _vipManager = vipManager;
            _appLifetime = appLifetime;
            _machineVideoClientEvents = machineVideoClientEvents;
            _exceptionHandlerFacade = exceptionHandlerFacade;
            _customerSupport = customerSupport;
            _splashManager = splashManager;
            _browser = browser;
            _taskNavigator = taskNavigator;
            _shareSheetService = shareSheetService;
            _tutorialManager = tutorialManager;
            _highRollerManager = highRollerManager;
            _bonusHolder = bonusHolder;
            _gameIconEvents = gameIconEvents;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _connectionTypeProvider = connectionTypeProvider;
            _tutorialManagerLobby = tutorialManagerLobby;
            _orientationConfiguration = orientationConfiguration;
            _piggyBankManager = piggyBankManager;
            _featureUnlockLevels = featureUnlockLevels;
            _viewFactory = viewFactory;
            _appTrackingService = appTrackingService;
            _deviceInfoProvider = deviceInfoProvider;
            _authorizationService = authorizationService;
            _piggyBankPurchaseContinueTimer = piggyBankPurchaseContinueTimer;
            _appState = appState;
            _lifeTimeScope = lifeTimeScope;
            // The delegate returns this same object, so every resolve of IGameArena, ILobbySounds,
            // ILobbyController, IGameStartupHandler or IFeaturePromotionsControl in this scope
            // gets this controller rather than a new one.
            lifeTimeScope.ComponentRegistry.Register(
                RegistrationBuilder.CreateRegistration(
                    RegistrationBuilder.ForDelegate((c, p) => this)
                        .As<IGameArena>()
                        .As<ILobbySounds>()
                        .As<ILobbyController>()
                        .As<IGameStartupHandler>()
                        .As<IFeaturePromotionsControl>()
                        .InstancePerLifetimeScope()));

            _lobbyResourcesUnloadHelper = new LobbyResourcesUnloadHelper(_resourceManager,
                this,
                lifeTimeScope
            );

            // Only features with a non-null LobbyAfterStartProcessor that report themselves
            // enabled for the current client properties contribute. The list holds types, not
            // instances.
            _afterLoginHandlers = featureFactory.GetFeatures()
                .Where(f => f.LobbyAfterStartProcessor != null)
                .Where(f => f.IsEnabled(clientProperties))
                .Select(f => f.LobbyAfterStartProcessor)
                .ToList();
        }

        /// <summary>
        /// Everything runs through ContextMarshaller on the game's context because it changes view
        /// nodes. A locked wheel feature shows the lock state and the unlock level. An unlocked one
        /// shows the regular button with a capped attempts badge.
        /// </summary>
        private void UpdateGWheelsButton()
        {
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (_featureUnlockLevels.IsFeatureLocked("G_WHEEL_OPEN"))
                {
                    View.GamesView.GWheelsBtn_dis_Sync(false);
                    View.GamesView.GWheelsBtn_lock_show_Sync(false);
                    View.GamesView.GWheelsBtnLevelLockText.Text = NumberFormatter.Format(_featureUnlockLevels.GetUnlockLevel("G_WHEEL_OPEN"));
                }
                else
                {
                    // With the default cap of 5: 3 attempts shows "3", 7 shows "5+", and no
                    // MegaBonusInfo makes attempts null, which shows "5+" and hides the badge
                    // because null > 0 is false. Zero attempts shows "0" and hides the badge.
                    var gWheelsNotificationMax = _clientProperties.Get("gWheel.maxNotificationCount", 5);
                    var attempts = _bonusHolder.MegaBonusInfo?.Attempts.GetValueOrDefault();
                    View.GamesView.NumberNotifications.Text =
                        attempts != null && attempts <= gWheelsNotificationMax
                            ? NumberFormatter.Format(attempts)
                            : $"{NumberFormatter.Format(gWheelsNotificationMax)}+";
                    if (attempts > 0)
                    {
                        View.GamesView.Notification.SendEventIfNeeded("notificationShow");
                    }
                    else
                    {
                        View.GamesView.Notification.SendEventIfNeeded("notificationHide");
                    }
                    View.GamesView.GWheelsBtn_regular_Sync(false);
                    View.GamesView.GWheelsBtn_lock_hide_Sync(false);
                    View.GamesView.GWheelsBtn_up_Sync(false);
                }
            });
        }
        /// <summary>
        /// Looks up the ribbon node by name with a breadth-first search under the games view. Empty
        /// names are ignored. A missing node is logged and nothing is activated.
        /// </summary>
        public void ShowHighRollerRibbon(string ribbonName)
        {
            if (String.IsNullOrEmpty(ribbonName))
                return;

            var ribbonNode = View.GamesView.BfSearch<Node>(ribbonName);

            if (ribbonNode == null)
            {
                Log.Error($"{ribbonName} ribbon of High Roller Room was not found");
            }

            ribbonNode?.StateMachine?.ActivateState("show");
        }

        /// <summary>
        /// Each processor is resolved from the scope, sorted by priority and started on the thread
        /// pool. The loop does not wait for them, so they may run alongside each other and the rest
        /// of this method. Only ITaskFactory instances do any work.
        /// </summary>
        public void OnAfterLogin()
        {
            foreach (var futureStart in _afterLoginHandlers.Select(handlerType => _lifeTimeScope.Resolve(handlerType))
                .OrderByPriority())
            {
                Task.Run(async () =>
                {
                    if (futureStart is ITaskFactory handlerFactory)
                    {
                        await handlerFactory.CreateTask().ConfigureAwait(false);
                    }
                });
            }

            // If a machine is running, a download was requested or a start is pending, the
            // tutorial waits for the next return to the lobby. In that case only the intercom is
            // shown now.
            if (_gameNavigator.ActiveMachine != null || _lastUserDownload != null || _willStartMachine)
            {
                BackedToLobbyFromMachine += LobbyController_BackedToLobbyFromMachine;

                TopPanel.ShowIntercom();
            }
            else
            {
                // With no machine involved, an enabled lobby tutorial starts at once instead of
                // the intercom being shown.
                if (_tutorialManagerLobby.Enabled)
                {
                    _shownTutorial = true;
                    _tutorialManagerLobby.Start(_tutorialManager);
                }
                else
                {
                    TopPanel.ShowIntercom();
                }
            }
        }

        /// <summary>
        /// Reads the tracking status once at entry, and every later UNKNOWN check uses that value.
        /// An explanatory popup appears first only when trackingPopup.enabled is set, the platform
        /// string starts with "ios" and the status is UNKNOWN. After that the system request is
        /// made for any UNKNOWN status.
        /// </summary>
        public async Task RequestForAppTracking()
        {
            var currentStatus = _appTrackingService.CurrentStatus;
            
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo()
                .ConfigureAwait(false);
            
            Log.Info($"AppTrackingResultEnum == {currentStatus}");
            
            if (_clientProperties.Get("trackingPopup.enabled", false) &&
                deviceInfo.Platform.StartsWith("ios") &&
                currentStatus == AppTrackingResultEnum.UNKNOWN)
            {
                // Awaited so the explanatory popup is finished before the system request below.
                await Operation.Context.StartChildOperation<TrackingPopupOperation>().ConfigureAwait(false);
            }

            if (currentStatus == AppTrackingResultEnum.UNKNOWN)
            {
                // The request waits until the app can show the prompt. If that wait ends with
                // TimeoutException, the warning is logged and the request goes ahead anyway.
                if (!_appTrackingService.CanRequestIDFARequest)
                {
                    try
                    {
                        Log.Info("Application can't show the IDFA prompt - wait till application will reach Active state.");
                        await _appTrackingService.WaitTillCanRequestIDFARequest();
                    }
                    catch (TimeoutException)
                    {
                        Log.Warn("Application was not in active state for long time, ignore delay.");
                    }
                }

                Log.Info("Try get access for application/IDFA user tracking. Current Status: " +
                         currentStatus);

                var newStatus = await _appTrackingService.RequestAccessForTracking()
                    .ConfigureAwait(false);

                if (newStatus == AppTrackingResultEnum.AUTHORIZED)
                {
                    Log.Info("Trying to get deviceInfoProvider");

                    // Device info is fetched again after authorization instead of reusing the
                    // value read at the top.
                    var deviceInfoProvider = await _deviceInfoProvider.GetDeviceInfo();
                    
                    Log.Info($"deviceInfoProvider.AdvertiserId = {deviceInfoProvider.AdvertiserId}");

                    // The advertiser id goes to the authorization service only when it is
                    // non-empty. Otherwise only a log line is written.
                    if (!string.IsNullOrEmpty(deviceInfoProvider.AdvertiserId))
                    {
                        var response =
                            await _authorizationService.TrackAdvertiser(deviceInfoProvider.AdvertiserId);
                        
                        Log.Info("Response after tracking advertiser $" + response);
                    }
                    else
                    {
                        Log.Info(deviceInfoProvider.AdvertiserId + " is null or empty");
                    }
                }

                Log.Info("New application/IDFA user tracking status: " + newStatus);
            }
            else
            {
                Log.Info("Current IDFA collection status: " + currentStatus);
            }
        }

        /// <summary>
        /// Runs on every return from a machine while subscribed. The _shownTutorial check makes
        /// only the first of these calls start the tutorial.
        /// </summary>
        private void LobbyController_BackedToLobbyFromMachine()
        {
            if (!_shownTutorial)
            {
                _shownTutorial = true;
                _tutorialManagerLobby.Start(_tutorialManager);
            }
        }

        /// <summary>
        /// Moves the lobby to the room that matches the machine that started. A high roller game
        /// opens the high roller room unless it is already open. Any other game, with a mode open,
        /// returns to the games view. Neither call is awaited.
        /// </summary>
        private void OnGameNavigatorMachineStarted(string machineId)
        {
            var isHighRollerGame = _lobbyArenaHolder.IsHighRollerGame(machineId);
            if (isHighRollerGame && !(CurrentMode is HighRollerRoomMode))
            {
                OpenHighRollerRoom();
            }

            if (!isHighRollerGame && CurrentMode != null)
            {
                OpenGames(true);
            }
        }

        /// <summary>
        /// Does nothing while the lobby view's parent is hidden. Otherwise it shows the unlocked
        /// tooltip without waiting for it.
        /// </summary>
        private async Task OnHighRollerEnabledByBalance()
        {
            if (View.Parent.Hidden)
            {
                return;
            }
            
            ShowHighRollerRoomUnlockedTooltip();
        }

        /// <summary>
        /// Opens the support.terms address from client properties. A missing or blank value does
        /// nothing.
        /// </summary>
        private void TermsClicked()
        {
            var terms = _clientProperties.Get("support.terms", "");
            if (!String.IsNullOrWhiteSpace(terms))
            {
                _browser.OpenPage(terms);
            }
        }

        private async Task PrivacyClicked()
        {
            await Operation.Context.StartChildOperation<PrivacyPolicyOperation>(PrivacyPopupMode.View, null).ConfigureAwait(false);
        }

        /// <summary>
        /// Places that are not game icons always count as visible. A game place counts only when
        /// its machine (Param) is on the page the scroll shows now. For example, a machine on page
        /// 2 while page 0 is shown gives false.
        /// </summary>
        private bool CheckTreasureVisibility(ITreasurePlace treasurePlace)
        {
            if (treasurePlace.Description.Place != Places.Game)
            {
                return true;
            }

            if (View.GamesScroll.GetPageForMachine(treasurePlace.Description.Param) != View.GamesScroll.CurrentPage)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs when the games scroll settles and starts the treasure tutorial without waiting for
        /// it.
        /// </summary>
        private void OnScrollStabilized()
        {
            _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
        }

        /// <summary>
        /// Applies the challenge feature flag to the games view and records it in _challengeEnabled
        /// for OnUserChanged to compare against.
        /// </summary>
        private void SetupChallenges()
        {
            if (!_challengeManager.FeatureEnabled)
            {
                _challengeEnabled = false;
                View.GamesView.DisableChallenges();
            }
            else
            {
                _challengeEnabled = true;
                View.GamesView.EnableChallenges();
            }
        }

        private async Task OpenVip()
        {
            await _flowCoordinator.ExecuteVipMain().ConfigureAwait(false);
        }

        /// <summary>
        /// Refreshes the profile button and avatar for the new user data. When the challenge flag
        /// has flipped, it redoes the challenge setup and starts the FastRestore flow with
        /// StartPromotionAnimation. The contests promotion follows featurePromotions.contests,
        /// which defaults to false.
        /// </summary>
        private void OnUserChanged()
        {
            SetupProfileButton();
            UpdateIcon();
            if (_challengeManager.FeatureEnabled != _challengeEnabled)
            {
                SetupChallenges();
                _flowCoordinator.StartFlow(new FlowDescription(
                    "FastRestore",
                    new FlowActionDescription("StartPromotionAnimation")));
            }

            SetContestsPromotion(_clientProperties.Get("featurePromotions.contests", false));
            SetupHighRollerState();
        }

        /// <summary>
        /// async void so callers can fire it without waiting. It does nothing once the operation
        /// has completed, and any exception while building the avatar is swallowed, so a failed
        /// icon leaves the old avatar in place.
        /// </summary>
        public async void UpdateIcon()
        {
            try
            {
                if (!Operation.IsCompleted)
                {
                    var ic = await _userAvatarSceneProvider.GetIconNode(
                            _userInfoHolder.User.SocialId,
                            _userInfoHolder.User.UserId,
                            View.AvatarSize,
                            null,
                            _userInfoHolder.User.Avatar)
                        .ConfigureAwait(false);

                    View.SetAvatar(ic);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// With no tier-up promotion, the button gets the tier index and the featurePromotions.vip
        /// flag. With one, it gets the tier-up value and an end time of the VIP UpdateTime plus
        /// TimeToEnd milliseconds. For example, 12:00:00 plus 90000 ms gives 12:01:30, and a
        /// missing TimeToEnd gives UpdateTime itself.
        /// </summary>
        private void SetupProfileButton()
        {
            var promo = _vipManager.GetPromotion(PromotionType.TierUp);
            if (promo == null)
            {
                View.GamesView.SetupProfileButton(_vipManager.CurTierPoints.TierIndex(),
                    _clientProperties.Get("featurePromotions.vip", false));
            }
            else
            {
                View.GamesView.SetupProfileButton(
                    _vipManager.CurTierPoints.TierIndex(), promo.GetTierUpValue(),
                    _vipManager.UpdateTime.AddMilliseconds(promo.TimeToEnd.GetValueOrDefault()));
            }

            // The VIP or profile look is applied only when profile.enabled is set. Otherwise the
            // button keeps whatever state it had.
            if (_clientProperties.Get("profile.enabled", false))
            {
                if (_vipManager.IsVipTier)
                {
                    View.GamesView.ProfileVipStates_vip();
                }
                else
                {
                    View.GamesView.ProfileVipStates_profile();
                }
            }
        }

        /// <summary>
        /// Subscribes the lobby to the services it follows and to the games view's buttons. OnStop
        /// removes the direct subscriptions made here; the handler helpers remove their own.
        /// </summary>
        private void Initialization()
        {
            // The lifetime handler takes the lobby first: it hands it to the flow coordinator,
            // whose flows wait until then, and subscribes pause, resume and the restore flows.
            _appLifetime.Initialize(this);
            // The condition is looked up by GameIconTreasureCondition, so treasure on game icons
            // appears only for the scroll page that is shown.
            _treasurePlaceVisibilityChecker.RegisterCondition(GameIconTreasureCondition, CheckTreasureVisibility);
            _userInfoHolder.UserChanged += OnUserChanged;
            _gameNavigator.RegisterGameStartupHandler(this);
            _machineController.MachineStatusChange += OnMachineStatusChange;
            _challengeManager.ChallengeStateChanged += ChallengeStateChanged;
            _challengeManager.ChallengeRewarded += ChallengeRewarded;
            _gameNavigator.MachineStarted += OnGameNavigatorMachineStarted;

            // The icon events go through the same helpers as the buttons below, so the helpers
            // remove them along with the rest.
            SubscribeIconEvents(_gameIconEvents);
            // TermsClicked returns nothing, so it uses the Action variant. The Task-returning
            // handlers below use SetupEventHandler.
            SetupActionEventHandler(act => View.GamesView.TermsBtnClicked += act, act => View.GamesView.TermsBtnClicked -= act, TermsClicked);
            SetupEventHandler(act => View.GamesView.PrivacyBtnClicked += act, act => View.GamesView.PrivacyBtnClicked -= act, PrivacyClicked);
            SetupEventHandler(act => View.GamesView.ProfileBtnClicked += act, act => View.GamesView.ProfileBtnClicked -= act, OpenProfile);
            SetupEventHandler(act => View.GamesView.ContestsBtnClicked += act, act => View.GamesView.ContestsBtnClicked -= act, OpenContests);
            SetupEventHandler(act => View.GamesView.ChallengesBtnClicked += act, act => View.GamesView.ChallengesBtnClicked -= act, ChallengeButtonClicked);
            SetupEventHandler(act => View.GamesView.HighRollerRoomBtnClicked += act, act => View.GamesView.HighRollerRoomBtnClicked -= act, HighRollerRoomButtonClicked);
            SetupEventHandler(act => View.MessageViewSupportBtnClicked += act, act => View.MessageViewSupportBtnClicked -= act, OnSupportBtnClicked);
            SetupEventHandler(act => _authorizationHolder.AuthorizationChanged += act, act => _authorizationHolder.AuthorizationChanged -= act, OnAuthorizationChanged);
            SetupEventHandler(act => _highRollerManager.HighRollerEnabledByBalance += act, act => _highRollerManager.HighRollerEnabledByBalance -= act, OnHighRollerEnabledByBalance);
            SetupActionEventHandler(act => _userInfoHolder.HrrAccessOpened += act, act => _userInfoHolder.HrrAccessOpened -= act, OnHrrAccessOpened);
        }

        /// <summary>
        /// Initialization runs before the first await, so service events already reach the lobby
        /// while the scroll is being set up. The splash advances once before and once after scroll
        /// setup. The scroll-settled and wheel-button handlers are attached only after setup
        /// finishes.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            Initialization();

            Log.Info(">>>>>>>>> LobbyController InitializeAsync start");
            _splashManager.Step();
            Log.Info(">>>>>>>>> LobbyController InitializeAsync models created");
            await View.GamesScroll.Setup(true).ConfigureAwait(false);
            _splashManager.Step();
            Log.Info(">>>>>>>>> LobbyController InitializeAsync end");
            SetupActionEventHandler(act => View.GamesScroll.Stabilized += act, act => View.GamesScroll.Stabilized -= act, OnScrollStabilized);
            SetupEventHandler(act => View.GamesView.GWheelsBtnClicked += act, act => View.GamesView.GWheelsBtnClicked -= act, MegaBonusBtnClicked);
            
            // Starts with the contests animation off. OnUserChanged later applies the configured
            // promotion flag.
            SetContestsPromotion(false);
            SetupHighRollerState();
        }

        /// <summary>
        /// Hides the intercom for the duration and shows it again at the end. An unlocked wheel
        /// opens the mega bonus flow, or shows a toast when the bonus is disabled. A locked wheel
        /// shows a level tooltip for 4000 ms, then hides it and removes it 500 ms later.
        /// </summary>
        private async Task MegaBonusBtnClicked()
        {
            TopPanel.HideIntercom();

            if (!_featureUnlockLevels.IsFeatureLocked("G_WHEEL_OPEN"))
            {
                if (_bonusHolder.MegaBonusEnabled)
                {
                    await _flowCoordinator.ShowMegaBonus().ConfigureAwait(false);
                }
                else
                {
                    _toastShower.QueryToast(new MegaBonusUnavailableToast());
                }
            }
            else
            {
                // A new tooltip view is created on every locked tap and removed from the
                // controller at the end of its own sequence.
                var lockedTooltip = _viewFactory.CreateView<PopupsLobbyTooltipswheelLevelTooltipSceneViewBase>();

                ContextMarshaller.Marshal(View.Game, 
                    async () =>
                    {
                        lockedTooltip.LevelText.Text = NumberFormatter.Format(_featureUnlockLevels.GetUnlockLevel("G_WHEEL_OPEN"));
                        lockedTooltip.Initialize();
                        View.GamesView.GwheelsTooltipController.AddChild(lockedTooltip);
                        lockedTooltip.Modes_show();
                        await GameTimer.Wait(4000);
                        lockedTooltip.Modes_hide();
                        await GameTimer.Wait(500);
                        View.GamesView.GwheelsTooltipController.RemoveChild(lockedTooltip);

                    }
                );
            }

            
            
            TopPanel.ShowIntercom();
        }

        /// <summary>
        /// async void because GoBack calls it without waiting. When the top panel is set to the
        /// high roller room but that mode is not open, it reopens the room. Otherwise it returns to
        /// the games view.
        /// </summary>
        private async void BackToLobby_Clicked()
        {
            if (TopPanel.IsHighRollerRoom && !(CurrentMode is HighRollerRoomMode))
            {
                await OpenHighRollerRoom().ConfigureAwait(false);
            }
            else
            {
                await OpenGames(false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Refreshes the wheel button, switches the view to games and leaves any open mode. The top
        /// panel's regular mode then gets !isOpenGames, so OpenGames(true) passes false and the
        /// back button passes true.
        /// </summary>
        public async Task OpenGames(bool isOpenGames)
        {
            UpdateGWheelsButton();
            View.SetGamesMode();
            if (CurrentMode != null)
            {
                await ExitCurrentMode().ConfigureAwait(false);
            }

            TopPanel.RegularMode(!isOpenGames);
        }

        /// <summary>
        /// The spinner stays up until customer support has finished opening, because the using
        /// declaration lasts until the method returns.
        /// </summary>
        public async Task OnSupportBtnClicked()
        {
            using var _ = Operation.Context.ViewContext.SpinningSection();
            await _customerSupport.Open().ConfigureAwait(false);
        }

        /// <summary>
        /// Below the minimum level it shows the lock tooltip for 3 seconds. For example, MinLevel
        /// 10 at level 7 shows the tooltip. At or above the level it enters ContestsMode when
        /// features.contests.enabled (default true) is set, and does nothing when it is not.
        /// </summary>
        public async Task OpenContests()
        {
            if (_contestsTooltipShown) return;

            if (_contestSettings.MinLevel > _userInfoHolder.User.Level)
            {
                View.GamesView.SetContestsLockLevel(_contestSettings.MinLevel);
                _contestsTooltipShown = true;
                View.GamesView.SetContestsLockTooltipState(true);
                await Task.Delay(3000);
                View.GamesView.SetContestsLockTooltipState(false);
                _contestsTooltipShown = false;
            }
            else if (_clientProperties.Get("features.contests.enabled", true))
            {
                TopPanel.ScreenMode("");
                _analytics.TrackEvent(new ContestBtnClickEvent());
                await EnterMode<ContestsMode>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// With the feature off, it shows the coming-soon tooltip as a 3000 ms toast. If the room
        /// is unavailable, a level lock or a balance lock shows its own tooltip and returns. If
        /// neither lock case matches, the room is entered even though IsHighRollerRoomAvailable is
        /// false.
        /// </summary>
        public async Task OpenHighRollerRoom()
        {
            if (!_highRollerManager.Enabled)
            {
                View.GamesView.TooltipContent_coming_soon();
                _toastShower.QueryToast(new ActionToast(delegate { View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_show(); }, delegate { View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_hide(); }, 3000));
                return;
            }

            if (!_highRollerManager.IsHighRollerRoomAvailable)
            {
                // Level lock applies only when a minimum level is set (MinLevel > 0) and neither
                // the level nor opened access unlocks the room.
                if (_highRollerManager.State?.MinLevel > 0 &&
                    !_highRollerManager.IsRoomAvailableByMinLevel &&
                    !_highRollerManager.IsRoomAvailableByHrrAccessOpen)
                {
                    ShowUnlockTooltip();
                    return;
                }

                // Balance lock applies only when neither age nor opened access unlocks the room, a
                // minimum balance is set and the balance disables the room. It is skipped while
                // already inside the room, so a player who drops below the balance is not bounced
                // out.
                if (!_highRollerManager.IsRoomAvailableByAge &&
                    !_highRollerManager.IsRoomAvailableByHrrAccessOpen &&
                    _highRollerManager.State?.MinUserBalance > 0 &&
                    _highRollerManager.IsRoomDisabledByBalance &&
                    CurrentMode is not HighRollerRoomMode)
                {
                    ShowLockedByBalanceToast();
                    return;
                }
            }

            
            TopPanel.HighrollerScreenMode("");
            await EnterMode<HighRollerRoomMode>().ConfigureAwait(false);
        }

        /// <summary>
        /// Reads State.MinUserBalance directly. Its only caller has already checked
        /// State?.MinUserBalance &gt; 0, so State is non-null here.
        /// </summary>
        private void ShowLockedByBalanceToast()
        {
            View.GamesView.TooltipContent_min_balance();
            View.GamesView.MinBalanceTxt.Text = NumberFormatter.Format(_highRollerManager.State.MinUserBalance.GetValueOrDefault());
            _toastShower.QueryToast(new ActionToast(delegate { View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_show(); }, delegate { View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_hide(); }, 3000));
        }
        
        /// <summary>
        /// Waits in 1-second steps until no flows are running, then applies the frequency and
        /// lifetime limits. With frequency 3, calls 1 and 2 return and call 3 goes on. It shows
        /// only while the stored shown count is below maxTooltipCount (default 1), then stores the
        /// count plus one.
        /// </summary>
        public async Task ShowHighRollerRoomUnlockedTooltip()
        {
            if (_highRollerUnlockedTooltipInProcess)
            {
                return;
            }

            try
            {
                _highRollerUnlockedTooltipInProcess = true;

                while (_flowCoordinator.HasRunningFlows)
                {
                    await Task.Delay(1000);
                }

                _highRollerUnlockedTooltipShown++;

                var frequency = _clientProperties.Get("features.highRollerRoom.unlockedTooltipFrequency", 1);
                
                if (_highRollerUnlockedTooltipShown % frequency != 0)
                    return;

                var shownTooltipCount = _highRollerManager.GetShownTooltipCount();

                var maxTooltipCount = _clientProperties.Get("features.highRollerRoom.maxTooltipCount", 1);

                if (shownTooltipCount >= maxTooltipCount)
                    return;

                // The counter is reset only on the path that actually shows the tooltip. Calls
                // stopped by the max-count check keep adding to it.
                _highRollerUnlockedTooltipShown = 0;

                View.GamesView.TooltipContent_unlocked();
                View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_empty();
                View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_show();
                await Task.Delay(3000);
                View.GamesView.HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_hide();
                _highRollerManager.SetShownTooltipCount(++shownTooltipCount);
            }
            finally
            {
                _highRollerUnlockedTooltipInProcess = false;
            }
        }

        /// <summary>
        /// Opens the profile popup with the intercom hidden, refreshes the avatar afterwards and
        /// runs any flow the popup returned. NoInternetException is swallowed so the intercom still
        /// comes back.
        /// </summary>
        public async Task OpenProfile()
        {
            TopPanel.HideIntercom();
            _analytics.TrackEvent(new ProfileBtnClickEvent());
            try
            {
                var result = await Operation.Context.StartChildOperation<ProfilePopupOperation>(ProfileViewMode.Profile)
                    .ConfigureAwait(false);
                UpdateIcon();
                // ResultTask.Result is read only after the child operation has been awaited, so it
                // is not expected to block here.
                if (result?.ResultTask.Result != null)
                {
                    await _flowCoordinator.ExecuteFlow(result.ResultTask.Result);  
                }
            }
            catch (NoInternetException)
            {
            }
            TopPanel.ShowIntercom();
        }

        /// <summary>
        /// Accounts that are not stand-alone enter the mode. Stand-alone accounts get the BeSocial
        /// popup with the initiator tag instead.
        /// </summary>
        private async Task StartInSocialMode(Func<Task> toStart, string initiator)
        {
            if (!_authorizationHolder.IsStandAlone)
            {
                await StartMode(toStart).ConfigureAwait(false);
            }
            else
            {
                await Operation.Context.StartChildOperation<BeSocialOperation>(initiator).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Puts the top panel into screen mode before entering, so the panel has changed by the
        /// time the mode appears.
        /// </summary>
        private async Task StartMode(Func<Task> toStart)
        {
            TopPanel.ScreenMode("");
            await toStart().ConfigureAwait(false);
        }

        /// <summary>
        /// A null mode means the games view. The invite button is enabled everywhere except the
        /// leaderboard, contests leaderboard and share sheet modes. The tutorial resumes only on
        /// return to games, matching OnEnteringMode, which pauses it for any real mode.
        /// </summary>
        protected override void OnEnteredMode(IControllerMode controllerMode)
        {
            Log.Info("OnEntering " + (controllerMode == null ? "Games" : controllerMode.GetType().Name));
            if (controllerMode == null ||
                !(controllerMode is LeaderboardMode) &&
                !(controllerMode is ContestsLeaderboardMode) &&
                !(controllerMode is ShareSheetMode))
            {
                TopPanelView.EnableInviteBtn();
            }
            else
            {
                TopPanelView.DisableInviteBtn();
            }
            if (controllerMode == null)
            {
                _tutorialManager.Resume(true);
            }
        }

        protected override void OnEnteringMode(IControllerMode controllerMode)
        {
            if (controllerMode != null)
            {
                _tutorialManager.Pause(true);
            }
        }

        /// <summary>
        /// The multiplier shows only above 1.00001, so values at or just above 1 count as no
        /// multiplier. For example, 1.5 shows "1.5" and 1.0 hides it. The badge is hidden in both
        /// cases.
        /// </summary>
        public void ProcessChallengeStateChanged(ChallengeState state)
        {
            var stateMultiplier = state.Multipler;
            if (stateMultiplier > 1.00001)
            {
                View.GamesView.ChallengeMultiplier.Text = NumberFormatter.Format(stateMultiplier);
                View.GamesView.ShowChallengesMultiplier();
            }
            else
            {
                View.GamesView.HideChallengesMultiplier();
            }
            View.GamesView.ChallengeBadge.Hidden = true;
        }

        public void ShowChallengeTooltip()
        {
            View.GamesView.challenge_tip_show_tip();
        }

        public void HideChallengeTooltip()
        {
            View.GamesView.challenge_tip_hide_tip();
        }

        public void ShowChallengeUnavailableTooltip()
        {
            View.GamesView.challenge_tip_showUnavailable_tip();
        }

        public void HideChallengeUnavailableTooltip()
        {
            View.GamesView.challenge_tip_hideUnavailable_tip();
        }

        /// <summary>
        /// Goes through StartInSocialMode, so stand-alone accounts see the BeSocial popup tagged
        /// "lobby_leaderboard" instead of the leaderboard.
        /// </summary>
        public async Task OpenLeaderboard()
        {
            await StartInSocialMode(() =>
            {
                TopPanelView.DisableInviteBtn();
                return EnterMode<LeaderboardMode>();
            }, "lobby_leaderboard").ConfigureAwait(false);
        }

        /// <summary>
        /// Opens the share sheet, where the player shares the game or invites friends.
        /// </summary>
        public async Task OpenInvites()
        {
            await StartMode(() =>
            {
                TopPanelView.DisableInviteBtn();
                return EnterMode<ShareSheetMode>();
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// The lock level comes from contestLeaderboards.minLevel (default 200). For example, a
        /// level 150 player gets a locked toast showing 200, and level 200 or higher enters the
        /// mode.
        /// </summary>
        public async Task OpenContestsLeaderboard()
        {
            var lockLevel = _clientProperties.Get("contestLeaderboards.minLevel", 200);
            if (lockLevel > _userInfoHolder.User.Level)
            {
                _toastShower.QueryToast(new ContestLeaderboardLockedToast(lockLevel));
            }
            else
            {
                TopPanelView.DisableInviteBtn();
                await EnterMode<ContestsLeaderboardMode>();
            }
        }

        public bool IsInboxDisplayed => true;

        public bool IsHighRollerRoom => TopPanel.IsHighRollerRoom;

        /// <summary>
        /// A mode that is not in the map reports Games.
        /// </summary>
        public LobbyPosition GetCurrentPosition() => CurrentMode == null
            ? LobbyPosition.Games
            : new Dictionary<Type, LobbyPosition>()
            {
                {typeof(ShareSheetMode), LobbyPosition.ShareSheet},
                {typeof(LeaderboardMode), LobbyPosition.Leaderboard},
                {typeof(ContestsLeaderboardMode), LobbyPosition.ContestsLeaderboard},
                {typeof(HighRollerRoomMode), LobbyPosition.HighRollersRoom},
                {typeof(ContestsMode), LobbyPosition.Contests}
            }.GetValueOrDefault(CurrentMode.GetType(), LobbyPosition.Games);


        /// <summary>
        /// On an authorization change it resets the XP tooltip and the top panel, returns the view
        /// to games and leaves any open mode.
        /// </summary>
        private async Task OnAuthorizationChanged()
        {
            TopPanel.ResetXpTooltipActivator();
            TopPanel.RegularMode(false);
            View.SetGamesMode();
            await ExitCurrentMode().ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the scroll up again with false and does not wait for it. The log lines reuse the
        /// initialization text.
        /// </summary>
        protected override void OnStart()
        {
            Log.Info(">>>>>>>>> LobbyController InitializeAsync start");
            View.GamesScroll.Setup(false).ConfigureAwait(false);
            Log.Info(">>>>>>>>> LobbyController InitializeAsync end");
        }

        /// <summary>
        /// A new array is built on each read. ContestsMode and HighRollerRoomMode are listed here
        /// alongside the modes GetCurrentPosition maps.
        /// </summary>
        protected override IReadOnlyList<Type> Modes => new[]
        {
            typeof(LeaderboardMode),
            typeof(ContestsLeaderboardMode),
            typeof(ContestsMode),
            typeof(ShareSheetMode),
            typeof(HighRollerRoomMode)
        };

        /// <summary>
        /// Assigned from outside. Many methods here call it without a null check, so it must be set
        /// before they run.
        /// </summary>
        public ITopButtonsController TopPanel { get; set; }

        public ITopPanel TopPanelView { get; set; }

        /// <summary>
        /// The lifetime handler's logout step finishes before the base class stops the operation.
        /// </summary>
        protected override async Task OnStopAsync()
        {
            await _appLifetime.BeforeLogout().ConfigureAwait(false);
            await base.OnStopAsync().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            // The condition and user subscription are removed before base.OnStop, and the
            // navigator and manager subscriptions after it.
            _treasurePlaceVisibilityChecker.UnregisterCondition(GameIconTreasureCondition);
            _userInfoHolder.UserChanged -= OnUserChanged;
            base.OnStop();

            _gameNavigator.UnregisterGameStartupHandler(this);

            _machineController.MachineStatusChange -= OnMachineStatusChange;
            _challengeManager.ChallengeStateChanged -= ChallengeStateChanged;
            _challengeManager.ChallengeRewarded -= ChallengeRewarded;
            _gameNavigator.MachineStarted -= OnGameNavigatorMachineStarted;
        }

        /// <summary>
        /// Acts only on the main games scroll. A removable, unlocked, available, ready game asks
        /// for confirmation. On Ok it removes the machine and sends two analytics events, one of
        /// them tagged with the player's level. A removable game that is not ready does nothing.
        /// </summary>
        private async Task GameIconViewLongTap(string placeHint, GameIconModel obj)
        {
            if (placeHint != "game_scroll")
            {
                return;
            }

            if (_machineController.CanRemove(obj.MachineInfo) && !obj.Locked && !obj.Maintenance && !(obj.ComingSoon))
            {
                bool gameReady = _machineController.IsGameReady(obj.MachineInfo);
                if (gameReady)
                {
                    // Cancels the touch in progress before the confirmation popup opens.
                    View.Game.Platform.TouchPanel.DoCancel(new Touch(Point.Zero, 0));
                    var confirmation =
                        await Operation.Context.StartChildOperation<RemoveGameConfirmationOperation, OkCancelResult>()
                            .ConfigureAwait(false);
                    if (confirmation == OkCancelResult.Ok)
                    {
                        _machineController.RemoveMachine(obj.MachineInfo);
                        _analytics.TrackEvent("DownloadManager", "Deleted", obj.MachineInfo.Title);
                        _analytics.TrackEvent("DownloadManager", obj.MachineInfo.Title,
                            $"DeletedWithLevel{_userInfoHolder.User.Level}");
                    }
                }
            }
            else
            {
                // Any other case also cancels the touch. The toast and the failure event appear
                // only when the machine cannot be removed, so locked, maintenance or coming-soon
                // games that could be removed get no message.
                View.Game.Platform.TouchPanel.DoCancel(new Touch(Point.Zero, 0));
                if (!_machineController.CanRemove(obj.MachineInfo))
                {
                    _toastShower.QueryToast(new MachineCantRemoveToast());
                    _analytics.TrackEvent(
                        new MachineDeleteActionEvent(MachineDeleteActionValue.Fail, obj.MachineInfo.Id,
                            obj.MachineInfo.Title));
                }
            }
        }

        /// <summary>
        /// Background sound is suspended for the video, and finally resumes it even if the
        /// operation fails. The suspend counter keeps this balanced with other suspend and resume
        /// calls.
        /// </summary>
        private async Task GameIconViewOnPlayVideoClicked(string placeHint, GameIconModel gameModel)
        {
            if (placeHint != "game_scroll")
            {
                return;
            }

            using var _ = Operation.Context.ViewContext.SpinningSection();

            try
            {
                SuspendSound();
                _machineVideoClientEvents.TrackPlayButtonClicked(gameModel.MachineInfo);
                await Operation.Context.StartChildOperation<PlayMachineVideoOperation>(gameModel.MachineInfo).ConfigureAwait(false);
            }
            finally
            {
                ResumeSound();
            }
        }

        /// <summary>
        /// The checks run in order: place, unknown connection, locked or empty machine, coming soon
        /// toast, maintenance toast, then the busy flag. A tap that passes ends in exactly one of
        /// three outcomes: update prompt, start, or download.
        /// </summary>
        public async Task GameIconViewOnClicked(string placeHint, GameIconModel gameIconModel)
        {
            if (placeHint != "game_scroll")
            {
                return;
            }

            if (_connectionTypeProvider.ConnectionType is ConnectionType.Unknown)
            {
                return;
            }

            if (gameIconModel.Locked || gameIconModel.MachineInfo == null || gameIconModel.MachineInfo.IsEmpty())
            {
                return;
            }

            if (gameIconModel.ComingSoon)
            {
                _toastShower.QueryToast(new MachineComingSoonToast(gameIconModel.MachineInfo.Title));
                return;
            }

            if (gameIconModel.Maintenance)
            {
                _toastShower.QueryToast(new MachineOnMaintenanceToast());
                return;
            }

            // Drops taps while an earlier tap is still being handled. The flag is cleared in
            // finally only by the tap that set it.
            if (_handlingClick)
            {
                return;
            }

            try
            {
                TopPanel.HideIntercom();
                _handlingClick = true;

                if (!_gameNavigator.AvailableForCurrentVersion(gameIconModel.MachineInfo))
                {
                    await Operation.Context.StartChildOperation<UpdateToPlayOperation>()
                        .ConfigureAwait(false);
                }
                else if (_gameNavigator.CanStartMachine(gameIconModel.MachineInfo))
                {
                    await StartMachine(gameIconModel.MachineInfo, null).ConfigureAwait(false);
                }
                else
                {
                    // Remembered before StartDownload so the completion handler can tell that this
                    // download should start automatically.
                    _lastUserDownload = gameIconModel.MachineInfo;
                    _machineController.StartDownload(gameIconModel.MachineInfo);
                }
            }
            finally
            {
                _handlingClick = false;
            }
        }

        /// <summary>
        /// Returns true when a start or a switch was issued and false otherwise, including after
        /// starting a download. The start itself is not awaited, so true does not mean the machine
        /// has finished loading.
        /// </summary>
        public async Task<bool> TryStartMachine(Machine machine,
            bool restart = true,
            bool force = false,
            Dictionary<string, object> inAppParams = null)
        {
            Log.Info("TryStartMachine ");

            // Set before any check, so even a call that returns false marks a start as pending for
            // OnAfterLogin.
            _willStartMachine = true;
            _tutorialManagerLobby.Stop();
            var isHighRollerRoomUnavailable = !_highRollerManager.IsHighRollerRoomAvailable;
            // A high roller game with the feature off or the room unavailable is refused. A tier
            // lock gets its own toast and any other reason gets the generic toast.
            if (_lobbyArenaHolder.IsHighRollerGame(machine.Id) && (!_highRollerManager.Enabled || isHighRollerRoomUnavailable))
            {
                if (_highRollerManager.IsRoomDisabledByRealTier)
                {
                    _toastShower.QueryToast(new HighRollerRoomUnavailableByTierToast());
                }
                else
                {
                    _toastShower.QueryToast(new HighRollerRoomUnavailableToast());
                }
                return false;
            }
            // While a machine runs, the current game is completed with a go-to-machine result
            // unless restart is false and the same machine is asked for. For example, asking for
            // the running machine with restart false changes nothing. Either way the call returns
            // true.
            if (_gameNavigator.ActiveMachine != null)
            {
                if (restart || _gameNavigator.ActiveMachine.Id != machine.Id)
                {
                    _gameNavigator.CompleteGame(new GoToMachineGameResult(machine, force));
                }

                return true;
            }

            if (machine.IsEmpty())
            {
                return false;
            }

            Log.Info("TryStartMachine CanStartMachine");

            if (_gameNavigator.CanStartMachine(machine, force))
            {
                Log.Info("TryStartMachine StartMachine");

                // Started through ExecuteSafe and not awaited, so the caller gets true at once.
                _ = ExecuteSafe(() => StartMachine(machine, inAppParams));
                return true;
            }

            // A machine that is not available for this version gets the update prompt. A machine
            // that is not precompiled and not under maintenance makes the lobby switch to its
            // room, then gets remembered and downloaded. Any other case only scrolls.
            if (!_gameNavigator.AvailableForCurrentVersion(machine))
            {
                await Operation.Context.StartChildOperation<UpdateToPlayOperation>()
                    .ConfigureAwait(false);
            }
            else if (!_machineController.IsPrecompiled(machine) && !machine.IsMaintenance())
            {
                var isHighRollerGame = _lobbyArenaHolder.IsHighRollerGame(machine.Id);
                if (isHighRollerGame && !(CurrentMode is HighRollerRoomMode))
                {
                    await OpenHighRollerRoom();
                }

                if (!isHighRollerGame && CurrentMode != null)
                {
                    await OpenGames(true);
                }

                _lastUserDownload = machine;
                _lastUserDownloadForceStart = force;

                // The machine with id "10100" is swapped for the default room's machine with id
                // "100" when that exists. _lastUserDownload keeps the machine that was asked for,
                // and MachineDownloaded matches it by resource machine id.
                if (machine.Id == "10100")
                {
                    var substituteMachine =
                        _lobbyArenaHolder.GetDefaultRoom().Games.FirstOrDefault(e => e.Id == "100");
                    if (substituteMachine != null)
                    {
                        machine = substituteMachine;
                    }
                }

                _machineController.StartDownload(machine);
            }

            // Every path that reaches here scrolls to the machine, which is the substitute if one
            // was chosen, and returns false.
            ScrollTo(machine);
            return false;
        }

        /// <summary>
        /// result starts as a back-to-lobby result, so if the navigator call fails before assigning
        /// it, ProcessGameResult still returns the lobby to its normal state. The piggy bank timer
        /// spans the session. The spinner covers only the navigator call.
        /// </summary>
        public async Task StartMachine(Machine machineInfo, Dictionary<string, object> inAppParams)
        {
            Log.Info("StartMachine");

            GameResult result = new BackToLobbyGameResult();

            _piggyBankPurchaseContinueTimer.Start();
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await ExecuteSafe(
                        async () =>
                        {
                            result = await _gameNavigator.StartMachine(machineInfo, inAppParams).ConfigureAwait(false);
                        },
                        WrapStartMachine)
                    .ConfigureAwait(false);
            }
            // Raised before the result is processed, so the deferred tutorial starts before the
            // lobby mode and scroll are restored.
            BackedToLobbyFromMachine?.Invoke();
            _piggyBankPurchaseContinueTimer.Close();
            await ProcessGameResult(result).ConfigureAwait(false);
            TopPanel.ShowIntercom();
        }

        /// <summary>
        /// Passes the start task through IgnoreException for ServerException and then
        /// ParseException before the common safe handler wraps it.
        /// </summary>
        private Func<Task> WrapStartMachine(Func<Task> task)
        {
            return WrapSafeHandler(task
                .Wrap(tsk => tsk.IgnoreException<ServerException>())
                .Wrap(tsk => tsk.IgnoreException<ParseException>())
            );
        }

        /// <summary>
        /// A logout result stops here. Otherwise any scheduled action runs first. A back-to-lobby
        /// result is stored, its mode is restored, it scrolls by machine, then id, then page (only
        /// the first one set), and any download it asks for is remembered. Finally the lifetime
        /// handler gets the result.
        /// </summary>
        private async Task ProcessGameResult(GameResult result)
        {
            if (result is LogoutGameResult)
            {
                return;
            }

            if (result.ScheduledAction != null)
            {
                await result.ScheduledAction().ConfigureAwait(false);
            }

            if (result is BackToLobbyGameResult backToLobbyGameResult)
            {
                LastBackToLobbyGameResult = backToLobbyGameResult;

                await SetMode(backToLobbyGameResult.LobbyPosition).ConfigureAwait(false);

                if (backToLobbyGameResult.ScrollToMachine != null)
                {
                    ScrollTo(backToLobbyGameResult.ScrollToMachine);
                }
                else if (backToLobbyGameResult.ScrollToMachineId != null)
                {
                    ScrollToGame(backToLobbyGameResult.ScrollToMachineId);
                }
                else if (backToLobbyGameResult.ScrollToPage.HasValue)
                {
                    ScrollToPage(backToLobbyGameResult.ScrollToPage.GetValueOrDefault());
                }

                if (backToLobbyGameResult.DownloadMachine != null)
                {
                    _lastUserDownload = backToLobbyGameResult.DownloadMachine;
                    _lastUserDownloadForceStart = backToLobbyGameResult.ForceStartAfterDownload;
                }

                // A result that scrolls to machine "10100" returns here and is not passed to the
                // lifetime handler.
                if (backToLobbyGameResult.ScrollToMachine?.Id == "10100")
                {
                    return;
                }
            }

            // When the operation has failed with RestartNeededException, the lifetime handler is
            // not called.
            if (Operation?.ResultTask?.Exception?.InnerException is RestartNeededException)
            {
                return;
            }

            await _appLifetime.BackToLobby(result).ConfigureAwait(false);
        }

        /// <summary>
        /// Each position opens its screen with the same checks as a tap. Positions not listed here
        /// do nothing.
        /// </summary>
        public async Task SetMode(LobbyPosition lobbyPosition)
        {
            switch (lobbyPosition)
            {
                case LobbyPosition.Contests:
                    await OpenContests().ConfigureAwait(false);
                    break;
                case LobbyPosition.Games:
                    await OpenGames(true).ConfigureAwait(false);
                    break;
                case LobbyPosition.GiftFeed:
                    await OpenGiftFeed().ConfigureAwait(false);
                    break;
                case LobbyPosition.Leaderboard:
                    await OpenLeaderboard().ConfigureAwait(false);
                    break;
                case LobbyPosition.HighRollersRoom:
                    await OpenHighRollerRoom().ConfigureAwait(false);
                    break;
                case LobbyPosition.ContestsLeaderboard:
                    await OpenContestsLeaderboard().ConfigureAwait(false);
                    break;
                case LobbyPosition.SendGifts:
                    await OpenSendGifts().ConfigureAwait(false);
                    break;
                case LobbyPosition.ShareSheet:
                    await OpenInvites().ConfigureAwait(false);
                    break;
            }
        }

        /// <summary>
        /// Opens the inbox flow on the gift feed tab. The inbox tutorial is marked skipped first.
        /// OpenSendGifts differs only in the inbox_type value.
        /// </summary>
        public Task OpenGiftFeed()
        {
            var d = new Dictionary<string, object>
            {
                {"inbox_type", "open_gift_feed"}
            };
            _tutorialManager.SkipTutorialByName(TutorialName.InboxTutorial);
            return _flowCoordinator.ExecuteFlow(new FlowDescription(
                "InboxPopup",
                new FlowActionDescription("InboxPopup")
                    .WithParams(d)));
        }

        public Task OpenSendGifts()
        {
            var d = new Dictionary<string, object>
            {
                {"inbox_type", "open_send_gifts"}
            };
            _tutorialManager.SkipTutorialByName(TutorialName.InboxTutorial);
            return _flowCoordinator.ExecuteFlow(new FlowDescription(
                "InboxPopup",
                new FlowActionDescription("InboxPopup")
                    .WithParams(d)));
        }

        /// <summary>
        /// Only the Downloaded state is acted on. Every other status change is ignored here.
        /// </summary>
        private void OnMachineStatusChange(Machine machine, MachineStatus machineStatus)
        {
            if (machineStatus.State == MachineState.Downloaded)
                MachineDownloaded(machine);
        }

        /// <summary>
        /// Compares ids only, so another instance of the same machine also counts.
        /// </summary>
        public bool MachineWillAutostartAfterDownload(Machine machine)
        {
            return _lastUserDownload?.Id == machine.Id;            
        }

        /// <summary>
        /// A finished download that does not match the remembered machine's resource id clears the
        /// remembered machine. A match starts it when no child popup is open and the view shows
        /// games or the high roller room, or at any time when forced. Otherwise it stays
        /// remembered.
        /// </summary>
        private void MachineDownloaded(Machine machine)
        {
            var lastUserDownload = _lastUserDownload;
            if (lastUserDownload == null ||
                MachineManager.GetResourcesMachineId(lastUserDownload) != machine.Id)
            {
                _lastUserDownload = null;
            }
            else if (Operation.Context.ChildContextsCount == 0 &&
                     (View.IsInGamesState() || View.IsInHighRollerRoom()) ||
                     _lastUserDownloadForceStart)
            {
                // When the remembered machine is "10100", the machine started is the default
                // room's "10100" entry instead of the machine that was downloaded.
                if (lastUserDownload.Id == "10100")
                {
                    machine = _lobbyArenaHolder.GetDefaultRoom().Games.FirstOrDefault(e => e.Id == "10100");
                }

                // Not awaited, so MachineDownloaded returns before the start decision has
                // finished.
                TryStartMachine(machine, force: _lastUserDownloadForceStart).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Scrolls whichever scroll is on screen. In the high roller room a missing room view or
        /// scroll silently does nothing. ScrollToPage and ScrollToGame follow the same rule.
        /// </summary>
        public void ScrollTo(Machine machine)
        {
            if (CurrentMode is HighRollerRoomMode)
            {
                View.HighRollerRoomLobbyView?.GamesScroll?.ScrollTo(machine.Id);
            }
            else
            {
                View.GamesScroll.ScrollTo(machine.Id);
            }
        }

        public void ScrollToPage(int page)
        {
            if (CurrentMode is HighRollerRoomMode)
            {
                View.HighRollerRoomLobbyView?.GamesScroll?.SetPage(page);
            }
            else
            {
                View.GamesScroll.SetPage(page);
            }
        }

        public void ScrollToGame(string machineId)
        {
            if (CurrentMode is HighRollerRoomMode)
            {
                View.HighRollerRoomLobbyView?.GamesScroll?.ScrollTo(machineId);
            }
            else
            {
                View.GamesScroll.ScrollTo(machineId);
            }
        }

        /// <summary>
        /// Back is handled in any state other than the games view. GoBack then returns to the high
        /// roller room or to games.
        /// </summary>
        public bool CanHandleBack()
        {
            return !View.IsInGamesState();
        }

        public void GoBack()
        {
            BackToLobby_Clicked();
        }

        private void ChallengeRewarded()
        {
            _almostDoneToastTasks.Clear();
        }

        /// <summary>
        /// Challenge updates are applied only while no machine is active. Updates that arrive
        /// during play are dropped, not queued.
        /// </summary>
        private void ChallengeStateChanged(ChallengeState state)
        {
            if (_appState.ActiveMachine == null)
            {
                ProcessChallengeStateChanged(state);
            }
        }

        /// <summary>
        /// Both high roller tooltips are queued as 3000 ms toasts, so they wait their turn behind
        /// other toasts.
        /// </summary>
        public void ShowWelcomeTooltip()
        {
            _toastShower.QueryToast(new ActionToast(_ => View.GamesView.HighRollerRoomUnlockedTooltip_tooltipController_welcomeShow(), _ => View.GamesView.HighRollerRoomUnlockedTooltip_tooltipController_welcomeHide(), 3000));
        }
        
        private void ShowUnlockTooltip()
        {
            _toastShower.QueryToast(new ActionToast(_ => View.GamesView.HighRollerRoomUnlockedTooltip_tooltipController_unlockShow(), _ => View.GamesView.HighRollerRoomUnlockedTooltip_tooltipController_unlockHide(), 3000));
        }

        /// <summary>
        /// Starts ShowChallenges through ExecuteSafe without waiting for it.
        /// </summary>
        private void ChallengeToastClicked()
        {
            ExecuteSafe(ShowChallenges);
        }

        private async Task ShowChallenges()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _flowCoordinator.ShowChallenges(true).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs the crmInfo.action flow under a spinner, then picks a tooltip. An active task that
        /// points at a machine shows the challenge tip for 4000 ms. Otherwise a session property
        /// crmInfoEnd.action equal to "end" shows the unavailable tip.
        /// </summary>
        private async Task ChallengeButtonClicked()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _flowCoordinator.ExecuteFlow(new FlowDescription("crmInfo.action",
                    new FlowActionDescription("crmInfo.action"))).ConfigureAwait(false);

                var task = _challengeManager?.Config?.Info?.GetActiveTask();
                if (task != null && _taskNavigator.IsMachine(task))
                {
                    _toastShower.QueryToast(new ActionToast(_ => ShowChallengeTooltip(), _ => HideChallengeTooltip(), 4000));
                }
                else if (_userInfoHolder.SessionStoredProperties.ContainsKey("crmInfoEnd.action") &&
                         _userInfoHolder.SessionStoredProperties["crmInfoEnd.action"] == "end")
                {
                    _toastShower.QueryToast(new ActionToast(_ => ShowChallengeUnavailableTooltip(), _ => HideChallengeUnavailableTooltip(), 4000));
                }
            }
        }

        private async Task HighRollerRoomButtonClicked()
        {
            await OpenHighRollerRoom();
        }

        public Task HandleGameLoading() => _lobbyResourcesUnloadHelper.HandleGameLoading();

        public Task HandleGameUnloading() => _lobbyResourcesUnloadHelper.HandleGameUnloading();

        /// <summary>
        /// True when any state named "play" is active on the background sound node.
        /// </summary>
        public bool IsBgSoundPlaying => View.BgSound.StateMachine.AnyActiveState("play");

        /// <summary>
        /// Reports the loudest background sound player. With no players, Enumerable.Max throws
        /// InvalidOperationException.
        /// </summary>
        public float SoundVolume
        {
            get
            {
                var mSoundsPlayer = View.BgSound.FindByType<SoundPlayerNode>();
                return mSoundsPlayer.Max(s => s.SoundModel.Volume);
            }
        }

        /// <summary>
        /// Depth of nested SuspendSound calls. Sound plays again only when every suspend has been
        /// matched by a resume.
        /// </summary>
        private int _counter = 0;

        /// <summary>
        /// Stops the sound on every call, even when it is already suspended.
        /// </summary>
        public void SuspendSound()
        {
            Interlocked.Increment(ref _counter);
            View.BgSound_stop();
        }

        /// <summary>
        /// Two suspends leave the counter at 2. The first resume brings it to 1 and the sound stays
        /// stopped, and the second brings it to 0 and plays. An extra resume would go to -1, so the
        /// counter is reset to 0 before playing.
        /// </summary>
        public void ResumeSound()
        {
            var res = Interlocked.Decrement(ref _counter);
            if (res > 0) return;
            _counter = 0;
            View.BgSound_play();
        }

        /// <summary>
        /// Sets the same volume on every background sound player.
        /// </summary>
        public void SetVolume(float volume)
        {
            var mSoundsPlayer = View.BgSound.FindByType<SoundPlayerNode>();
            foreach (var soundsPlayer in mSoundsPlayer)
            {
                soundsPlayer.SoundModel.Volume = volume;
            }
        }

        public IFramePulse FramePulse => View.FramePulse;

        /// <summary>
        /// Each icon handler first checks that the event came from "game_scroll" and ignores other
        /// places.
        /// </summary>
        private void SubscribeIconEvents(IGameIconEvents events)
        {
            SetupEventHandler<string, GameIconModel>(act => events.Clicked += act,
                act => events.Clicked -= act, GameIconViewOnClicked);

            SetupEventHandler<string, GameIconModel>(act => events.PlayVideoClicked += act,
                act => events.PlayVideoClicked -= act, GameIconViewOnPlayVideoClicked);
            SetupEventHandler<string, GameIconModel>(act => events.LongTapped += act,
                act => events.LongTapped -= act, GameIconViewLongTap);
        }

        /// <summary>
        /// The challenge animation changes only while the challenge feature is enabled.
        /// </summary>
        public void SetChallengesPromotion(bool active)
        {
            if (_challengeManager.FeatureEnabled)
            {
                View.GamesView.SetChallengeAnim(active);
            }
        }

        public void SetGiftsPromotion(bool active)
        {
            View.GamesView.SetGiftsAnim(active);
        }

        /// <summary>
        /// When contests are enabled and the player has reached MinLevel, it sets the animation and
        /// hides the lock. Otherwise it shows the lock with the level and disables the button. For
        /// example, MinLevel 10 at level 9 shows a lock reading 10.
        /// </summary>
        public void SetContestsPromotion(bool active)
        {
            if (_contestSettings.Enabled && _userInfoHolder.User.Level >= _contestSettings.MinLevel)
            {
                View.GamesView.SetContestsAnim(active);
                View.GamesView.ContestsBtn_lock_hide_Sync(true);
            }
            else
            {
                View.GamesView.SetContestsLockLevel(_contestSettings.MinLevel);
                View.GamesView.ContestsBtn_lock_show_Sync(true);
                View.GamesView.ContestsBtn_dis_Sync(true);
            }
        }

        /// <summary>
        /// Does nothing while the feature is off. An available room shows the unlocked button. A
        /// room locked by level shows the lock with MinLevel, or 0 when there is no state. A room
        /// unavailable for another reason keeps the button as it was.
        /// </summary>
        public void SetupHighRollerState()
        {
            if (!_highRollerManager.Enabled) return;

            if (_highRollerManager.IsHighRollerRoomAvailable)
            {
                View.GamesView.HighRollerRoomBtn_up_Sync(true);
                View.GamesView.HighRollerRoomBtn_lock_hide_Sync(true);
            }
            else if (!_highRollerManager.IsRoomAvailableByMinLevel)
            {
                View.GamesView.HighRollerRoomBtn_dis_Sync(true);
                View.GamesView.HighRollerRoomBtn_lock_show_Sync(true);
                var level = _highRollerManager.State?.MinLevel ?? 0;
                View.GamesView.HighRollerRoomBtnLevelLockText.Text = level.ToString();
                View.GamesView.TooltipLevelText.Text = level.ToString();
            }
        }
        
        /// <summary>
        /// Ignored when the games view is missing or a machine is running. Otherwise the welcome
        /// tooltip runs as a flow, so it waits its turn with other flows.
        /// </summary>
        private void OnHrrAccessOpened()
        {
            if(View?.GamesView == null) return;
            
            if (_appState.ActiveMachine != null) return;
            
            var fadAction = new FlowActionDescription("show_high_roller_welcome_tooltip");
            var flowDescription = new FlowDescription("show_high_roller_welcome_tooltip", fadAction);
            _flowCoordinator.StartFlow(flowDescription);
        }

        /// <summary>
        /// Skipped while TopPanelView is not yet assigned.
        /// </summary>
        public void SetExperienceBoosterPromotion(bool active)
        {
            if (TopPanelView != null)
            {
                TopPanelView.SetExperienceBoosterAnim(active);
            }
        }
    }
}
