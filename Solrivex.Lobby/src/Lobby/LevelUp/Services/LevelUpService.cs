/*
 * Turns a rise in the user's level into the lobby's level-up experience: analytics, the games
 * unlocked at the new level, level-map rewards and challenges, triggers, sharing and the level-up
 * challenge. The service caches the last level it handled in _currentUserLevel and compares it
 * with the user info holder's current level config. GetUnlockForCurrentLevelConfiguration detects
 * the rise, advances the cache, fires analytics and packs every decision into a LevelUpState. The
 * caller then passes that state to UnlockForCurrentLevel for the popup path or to
 * ToastUnlockForCurrentLevel for a toast. Toasts are serialized through
 * _currentLevelUpNotificationTask. Separately, DownloadForNextLevel prefetches the next level's
 * games over WiFi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.BeSocial.UI;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.LevelUpChallenge.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.VideoAds;
using Solrivex.Features.Vip.Services;
using Solrivex.FeaturePlugins.GiftsCalendar.Services;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.FeaturePlugins.LevelMap.UI;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Lobby.LevelUp.ClientEvents;
using Solrivex.Lobby.Lobby.LevelUp.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.LevelUp.Services
{
    /// <summary>
    /// Holds two pieces of per-instance state: the last level processed and the last level
    /// prefetched. Both change only in forward steps driven by the user info holder, so a single
    /// instance must serve the whole session for level-ups to be detected once.
    /// </summary>
    public class LevelUpService : ILevelUpService
    {
        private readonly SolrivexGame _game;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IContextHolder _contextHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IGameNavigator _gameNavigator;
        private readonly IVipManager _vipManager;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly IClientProperties _clientProperties;
        private readonly ISharingManager _sharingManager;
        private readonly IAppState _appState;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ILevelUpClientEvents _levelUpClientEvents;
        private readonly IPredictableTriggerHandler _triggerHandler;

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IConnectionTypeProvider _connectionProvider;
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly IHighRollerManager _highRollerManager;
        private readonly IStoredProperties _storedProperties;
        private readonly IVideoAdsService _videoAdsService;
        private readonly IAdsInAppService _adsInAppService;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly ILevelMapService _levelMapService;
        private readonly IControllerRegistry _controllerRegistry;

        private readonly XpBoosterInfoHolder _xpBoosterInfoHolder;
        private readonly IGiftsCalendarService _giftsCalendarService;
        private readonly IHighRollerRoomUnlockToastHandler _highRollerRoomUnlockToastHandler;

        /// <summary>
        /// The last level whose level-up was consumed. GetUnlockForCurrentLevelConfiguration only
        /// acts when the holder reports a higher level than this value.
        /// </summary>
        private int _currentUserLevel;
        /// <summary>
        /// The highest next level whose games were already queued for download. It starts at 0, so
        /// the first WiFi call always prefetches.
        /// </summary>
        private int _nextUserLevel;

        private readonly ISettingsSection _settingsSection;

        /// <summary>
        /// The running toast sequence, or null when no toast is active. DisplayLevelUpNotification
        /// awaits it before starting a new one, so two level-ups in a row never show overlapping
        /// toasts.
        /// </summary>
        private Task _currentLevelUpNotificationTask;

        /// <summary>
        /// Starts with an empty handler, so invoking it with no subscribers is harmless. It
        /// receives the level that was just reached.
        /// </summary>
        public event Action<int> AfterLevelUp = _ => { };

        public LevelUpService(SolrivexGame game, IUserInfoHolder userInfoHolder, IMachineDownloader machineDownloader,
            IConnectionTypeProvider connectionProvider, ILobbyArenaHolder lobbyArenaHolder, IContextHolder contextHolder,
            IFlowCoordinator flowCoordinator, IGameNavigator gameNavigator, IVipManager vipManager, IGameIconProvider gameIconProvider,
            IAnalyticsService analyticsService, IFbLogger fbLogger, IClientProperties clientProperties,
            ISharingManager sharingManager, IAppState appState, IBalanceUpdater balanceUpdater, IAuthorizationHolder authorizationHolder,
            ISettingsManager settingsManager, ILevelUpClientEvents levelUpClientEvents, IPredictableTriggerHandler triggerHandler,
            ILevelUpChallengeManager levelUpChallengeManager, IHighRollerManager highRollerManager, IStoredProperties storedProperties,
            IVideoAdsService videoAdsService, IAdsInAppService adsInAppService, ICelebrateWithFriendsService celebrateWithFriendsService, ILevelMapService levelMapService,
            IControllerRegistry controllerRegistry, XpBoosterInfoHolder xpBoosterInfoHolder, IGiftsCalendarService giftsCalendarService, 
            IHighRollerRoomUnlockToastHandler highRollerRoomUnlockToastHandler)
        {
            _game = game;
            _lobbyArenaHolder = lobbyArenaHolder;
            _contextHolder = contextHolder;
            _flowCoordinator = flowCoordinator;
            _gameNavigator = gameNavigator;
            _vipManager = vipManager;
            _gameIconProvider = gameIconProvider;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _clientProperties = clientProperties;
            _sharingManager = sharingManager;
            _appState = appState;
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _levelUpClientEvents = levelUpClientEvents;
            _triggerHandler = triggerHandler;

            _userInfoHolder = userInfoHolder;
            _machineDownloader = machineDownloader;
            _connectionProvider = connectionProvider;

            // Seeds the cache with the level at construction time. The level the user already has
            // is therefore never treated as a new level-up; only later rises are.
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;

            _settingsSection = settingsManager.GetMainSection("level_up");
            _levelUpChallengeManager = levelUpChallengeManager;
            _highRollerManager = highRollerManager;
            _storedProperties = storedProperties;
            _videoAdsService = videoAdsService;
            _adsInAppService = adsInAppService;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _levelMapService = levelMapService;
            _controllerRegistry = controllerRegistry;
            _xpBoosterInfoHolder = xpBoosterInfoHolder;

            _giftsCalendarService = giftsCalendarService;
            _highRollerRoomUnlockToastHandler = highRollerRoomUnlockToastHandler;
        }

        /// <summary>
        /// Re-syncs the cache with the holder without running any level-up logic, which silently
        /// drops a pending level-up. It also triggers a prefetch for the next level.
        /// </summary>
        public void ResetCurrentLevel()
        {
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;
            DownloadForNextLevel();
        }

        /// <summary>
        /// Returns the default-constructed state when there is no new level. Otherwise it consumes
        /// the level-up and returns a state filled with the decisions that the Unlock/Toast methods
        /// read back.
        /// </summary>
        public async Task<LevelUpState> GetUnlockForCurrentLevelConfiguration()
        {
            var levelUpConfiguration = new LevelUpState();
            // Example: with the cache at 12 and the holder at 12, nothing happens. With the holder
            // at 13, the method continues and the cache becomes 13 below.
            if (_currentUserLevel >= _userInfoHolder.CurLevelConfig.LevelNumber)
                return levelUpConfiguration;

            var levelUpGift = _userInfoHolder.GetLevelUpGift();
            var unlockGift = _userInfoHolder.GetUnlockGift();

            // The cache advances before the game-operation check further down. If no game
            // operation is running, the level-up is still consumed: analytics fire once and a
            // later call for the same level returns the default state.
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;

            _fbLogger.LogLevel(_currentUserLevel);

            // Milestone analytics fire only on exactly these levels. Skipping past one in a single
            // jump (for example, from 9 to 11) sends nothing for it.
            if (_currentUserLevel == 10)
                _analyticsService.TrackEvent(new Level10AchievedEvent());
            if (_currentUserLevel == 25)
                _analyticsService.TrackEvent(new Level25AchievedEvent());
            if (_currentUserLevel == 40)
                _analyticsService.TrackEvent(new Level40AchievedEvent());

            // The property is a comma-separated list of levels. Entries are trimmed before
            // comparing. Example: "5, 15,30" at level 15 matches the " 15" entry and sends
            // LevelUpEvent; an empty or blank value disables this tracking.
            var userLevelTracking = _clientProperties.Get("tracking.userlevel", string.Empty);

            if (!string.IsNullOrWhiteSpace(userLevelTracking))
            {
                var levelArray = userLevelTracking.Split(',');
                if (levelArray.Any(arg => arg?.Trim() == _currentUserLevel.ToString()))
                {
                    _analyticsService.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Spin.LevelUpEvent(_currentUserLevel));
                }
            }

            // Materialized once because the count and the list are used several times below and
            // stored in the state.
            var machines = GetMachinesForLevel(_currentUserLevel).ToList();

            var currentGameOperation = _gameNavigator.CurrentGameOperation;
            // Without a running, incomplete game operation, no popup state is built. Only the side
            // effects above happen.
            if (currentGameOperation == null || currentGameOperation.IsCompleted)
            {
                return levelUpConfiguration;
            }

            Dictionary<string, object> triggerParams = null;

            // Trigger parameters exist only when the level-up gift has a non-empty id. Otherwise
            // null is passed to the trigger checks. The delegate lets a triggered flow share the
            // level-up later through whatever sharing manager it supplies.
            if (levelUpGift != null && levelUpGift.Gift != null && !string.IsNullOrEmpty(levelUpGift.Gift.Id))
            {
                Func<ISharingManager, Task> sharingTask =
                    sharingManager => SharingTask(sharingManager, levelUpGift);

                triggerParams = new Dictionary<string, object>
                {
                    {"sharingTask", sharingTask}
                };
            }


            // A level-map reward popup is needed only when the map is active, has a last level-up
            // event, asks for the popup, and started below the current level.
            var levelMapRewardRequired = _levelMapService.HasActiveMap
                                         && _levelMapService.LastLevelUpEvent != null
                                         && _levelMapService.NeedRewardPopup()
                                         && _levelMapService.State.StartLevel < _currentUserLevel;

            // Marks the case where the toast must still be shown after the map reward popup. Both
            // ToastUnlockForCurrentLevel and the end of UnlockForCurrentLevel check this flag.
            var levelMapRewardWithAfterwardLevelNotification = levelMapRewardRequired && _levelMapService.NeedLevelUpNotificationAfterRewardPopup();

            var levelMapFeatureRefreshRequired = _levelMapService.HasActiveMap && _levelMapService.NeedFeatureRefreshAfterLevelUp();

            var levelMapChallengeFinished = _levelMapService.HasActiveMap && _levelMapService.FinishedChallenge != null;

            // A started challenge is reported only when no map reward is due. The reward path
            // takes precedence.
            var levelMapChallengeStarted = _levelMapService.HasActiveMap && !levelMapRewardRequired && _levelMapService.StartedChallenge != null;

            // The level counts as special when any of these hold: the toast feature is switched
            // off (it defaults to enabled), the level matches the special-level configuration, a
            // VIP tier reward is pending, or any game unlocks. A map reward suppresses the large
            // popup even for special levels.
            bool isLevelSpecial = (!_clientProperties.Get("features.levelupNotification.enabled", true) ||
                                   IsLevelSpecial(_currentUserLevel) || _vipManager.NeedTierReward()) ||
                                 machines.Count > 0; // unlocked games on level up

            bool isLargePopupRequired = !levelMapRewardRequired && isLevelSpecial;

            var isMaxBetAnimationEnabled = _clientProperties.Get("features.levelUpMaxBetPopup.enabled", false);

            // LevelUp is used when games unlock on this level and LevelUpNotification otherwise.
            // UnlockForCurrentLevel must handle the same trigger that was checked here.
            var willBeTriggered = machines.Count > 0
                ? await _triggerHandler.WillBeTriggered(Trigger.LevelUp, triggerParams).ConfigureAwait(false) // level up with open some machine
                : await _triggerHandler.WillBeTriggered(Trigger.LevelUpNotification, triggerParams).ConfigureAwait(false);

            // True when any step of the last map level-up event carries a gift of type
            // GIFTS_CALENDAR_OPEN. A missing event or missing steps yields false.
            var giftsCalendarOpenRequired = _levelMapService.LastLevelUpEvent?.Steps?.Any(s => s.Gifts != null && s.Gifts.Any(g => g.Type == "GIFTS_CALENDAR_OPEN")) ?? false;

            return new LevelUpState(machines,
                                    levelUpGift,
                                    unlockGift,
                                    triggerParams,
                                    isLargePopupRequired,
                                    levelMapRewardRequired,
                                    levelMapFeatureRefreshRequired,
                                    levelMapChallengeStarted,
                                    levelMapChallengeFinished,
                                    levelMapRewardWithAfterwardLevelNotification,
                                    isMaxBetAnimationEnabled,
                                    willBeTriggered,
                                    giftsCalendarOpenRequired);
        }

        /// <summary>
        /// Shows the toast only when a level-up is required and either no large popup or map reward
        /// is needed, or the map reward explicitly wants a toast afterwards. Returns null when
        /// nothing was shown; UnlockForCurrentLevel uses that null to raise AfterLevelUp itself.
        /// </summary>
        public async Task<LevelUpResult> ToastUnlockForCurrentLevel(LevelUpState levelUpConfiguration, ILevelUpNotificationView notificationView)
        {
            // Example: a large popup with no map reward gives false. A map reward whose afterward
            // notification is requested gives true even though a reward popup is due.
            var shouldDisplayNotification = levelUpConfiguration != null && levelUpConfiguration.IsLevelUpRequired &&
                                            (!(levelUpConfiguration.IsLargePopupRequired ||
                                               levelUpConfiguration.LevelMapRewardRequired) || levelUpConfiguration.LevelMapRewardWithAfterwardLevelNotification);

            if (shouldDisplayNotification)
            {
                var levelUpGift = levelUpConfiguration.LevelUpGift;
                var unlockGift = levelUpConfiguration.UnlockGift;
                var machines = levelUpConfiguration.Machines;
                // This returns after about 1.2 seconds, while the rest of the toast keeps running
                // in _currentLevelUpNotificationTask.
                var res = await DisplayLevelUpNotification(notificationView, _currentUserLevel, machines, levelUpGift, unlockGift).ConfigureAwait(false);
                await InvokeAfterLevelUpEvent().ConfigureAwait(false);

                if (levelUpConfiguration.LevelMapFeatureRefreshRequired)
                {
                    // Hands the still-running toast task to the feature refresh so it can wait for
                    // it. When the toast has already finished, the field is null and a completed
                    // task is passed instead.
                    await RefreshFeaturesFromLevelMap(_currentLevelUpNotificationTask ?? Task.FromResult(true)).ConfigureAwait(false);
                }

                return res;
            }

            return null;
        }

        /// <summary>
        /// Notifies all listening active controllers concurrently and waits for all of them; with
        /// no listeners, WhenAll completes at once. Only after that does it raise AfterLevelUp, and
        /// then the high-roller room toast handler runs.
        /// </summary>
        private async Task InvokeAfterLevelUpEvent()
        {
            await Task.WhenAll(_controllerRegistry
                .GetActiveControllers()
                .OfType<ILevelUpEventsListener>()
                .Select(listener => listener.OnAfterLevelUp())).ConfigureAwait(false);

            AfterLevelUp?.Invoke(_currentUserLevel);

            await _highRollerRoomUnlockToastHandler.HandleLevelUp(_currentUserLevel);
        }

        /// <summary>
        /// Acts only when the current level equals the configured show-again level (default 0) and
        /// the piggy bank tutorial was not shown yet. The caller does not wait for this method, so
        /// the save or the tooltip finishes after UnlockForCurrentLevel moves on.
        /// </summary>
        private async void CheckPiggyBankForCurrentLevel(IOperationContext context, bool postponed)
        {
            if (_currentUserLevel == _clientProperties.Get("piggyBank.ShowAgainLevel", 0) &&
                !_storedProperties.GetClientProperty("piggyBank.tutorialShown", false))
            {
                // When a game was just picked from the unlock screen, the tooltip is not shown
                // now; a stored flag records that it was postponed.
                if (postponed)
                {
                    await _storedProperties.SaveProperty("piggyBank.tutorialDisplayPostponed", true.ToString()).ConfigureAwait(false);
                }
                else
                {
                    await context.StartChildOperation<Features.PiggyBank.Operations.PiggyBankShowTutorialTooltipOperation>().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Runs the full level-up sequence for a state built by
        /// GetUnlockForCurrentLevelConfiguration. The steps are: map reward or large popup, VIP
        /// congrats, the unlocked-games screen, level-map follow-ups, gifts calendar, triggers, the
        /// level-up challenge, the piggy bank, and finally the toast or AfterLevelUp. The result
        /// carries the game the user chose, if any.
        /// </summary>
        public async Task<LevelUpResult> UnlockForCurrentLevel(LevelUpState levelUpConfiguration, IOperationContext context, ILevelUpNotificationView notificationView,
                                                                Action<bool> beforePopupAction, bool closeAfterDelay = false, bool isHigherBetAvailable = false)
        {
            if (levelUpConfiguration != null && levelUpConfiguration.IsLevelUpRequired)
            {
                var levelUpGift = levelUpConfiguration.LevelUpGift;
                var unlockGift = levelUpConfiguration.UnlockGift;
                var machines = levelUpConfiguration.Machines;
                var triggerParams = levelUpConfiguration.TriggerParams;
                // The max-bet animation needs both the caller's flag and the client property
                // captured in the state.
                var isHigherMaxBetAvailable = isHigherBetAvailable && levelUpConfiguration.IsMaxBetAnimationEnabled;

                LevelUpResult result = null;

                if (levelUpConfiguration.LevelMapRewardRequired)
                {
                    // The argument passed to beforePopupAction tells the caller which kind of
                    // popup follows: true before the map reward popup, false before the large
                    // level-up popup.
                    beforePopupAction(true);
                    result = await DisplayLevelMapPopup(levelUpGift).ConfigureAwait(false);
                }
                else if (levelUpConfiguration.IsLargePopupRequired)
                {
                    beforePopupAction(false);

                    result = await DisplayLevelUpPopup(context,
                                                        closeAfterDelay,
                                                        isHigherMaxBetAvailable,
                                                        machines,
                                                        levelUpGift).ConfigureAwait(false);

                    // Checked again at this point, after the popup has closed, rather than taken
                    // from the state.
                    if (_vipManager.NeedTierReward())
                    {
                        await _flowCoordinator.ExecuteVipCongrats().ConfigureAwait(false);
                    }

                    if (machines.Count > 0)
                    {
                        var machineIds = machines.Select(m => m.Id).ToList();

                        var machine = await context.StartChildOperation<GamesUnlockedOperation, Network.Api.Game.Dto.Machine>(machineIds,
                            _userInfoHolder.CurLevelConfig.LevelNumber,
                            closeAfterDelay,
                            false).ConfigureAwait(false);


                        // The unlocked-games screen's outcome replaces the popup's result. Closing
                        // it without choosing gives LevelUpResult.Empty.
                        result = machine == null ? LevelUpResult.Empty : new LevelUpResult(machine);

                        // This is the LevelUp trigger that was predicted when games unlock on this
                        // level.
                        if (levelUpConfiguration.WillBeTriggered)
                        {
                            await _triggerHandler.HandleTrigger(Trigger.LevelUp, triggerParams).ConfigureAwait(false);
                        }
                    }
                }

                if (levelUpConfiguration.LevelMapChallengeStarted)
                {
                    await DisplayLevelMapStartedChallenge().ConfigureAwait(false);
                }

                if (levelUpConfiguration.LevelMapChallengeFinished)
                {
                    await DisplayLevelMapChallengeReward().ConfigureAwait(false);
                }

                if (levelUpConfiguration.LevelMapFeatureRefreshRequired)
                {
                    await RefreshFeaturesFromLevelMap(Task.FromResult(true)).ConfigureAwait(false);
                }

                // The gifts calendar opens when its service is enabled and either the map event
                // asked for it or the triggerOnLevelUp property is set.
                if (_giftsCalendarService.Enabled && (levelUpConfiguration.GiftsCalendarOpenRequired || _clientProperties.Get<bool>("giftsCalendar.triggerOnLevelUp")))
                {
                    await ShowGiftsCalendarIfNeeded().ConfigureAwait(false);
                }

                if (levelUpConfiguration.WillBeTriggered && (!levelUpConfiguration.IsLargePopupRequired || machines.Count == 0))
                {
                    //trigger 'LevelUp2' when: 1) there is not enough windows for shows or 2) levelUp without popup and no any unlocked machines on the level
                    await _triggerHandler.HandleTrigger(Trigger.LevelUpNotification, triggerParams).ConfigureAwait(false);
                }

                // The level-up challenge check is skipped when the user chose an unlocked game,
                // because that game is about to be opened.
                if (levelUpConfiguration.SomePopupRequired && result?.Machine == null)
                {
                    await TryShowLevelUpChallengeConfiguration(); // only if there is not show unlocked game
                }

                // Passing true postpones the piggy bank tutorial whenever a game was chosen.
                CheckPiggyBankForCurrentLevel(context, result?.Machine != null);

                if (!levelUpConfiguration.IsLargePopupRequired)
                {
                    beforePopupAction(true);
                }
                else
                {
                    // Only on the large-popup path does celebrate-with-friends refresh its gifts,
                    // and only when sending notifications is possible.
                    if (_celebrateWithFriendsService.SentNotificationsPossible())
                    {
                        await _celebrateWithFriendsService.RefreshGifts(true, true).ConfigureAwait(false);
                    }
                }

                // On these paths the toast follows the popups. When the toast is not shown (a null
                // result), AfterLevelUp is raised here instead, so each call of this method raises
                // it once.
                if (levelUpConfiguration.LevelMapRewardWithAfterwardLevelNotification ||
                    levelUpConfiguration.LevelMapChallengeStarted)
                {
                    var toastResult = await ToastUnlockForCurrentLevel(levelUpConfiguration, notificationView).ConfigureAwait(false);
                    if (toastResult == null)
                    {
                        await InvokeAfterLevelUpEvent().ConfigureAwait(false);
                    }
                }
                else
                {
                    await InvokeAfterLevelUpEvent().ConfigureAwait(false);
                }

                return result;
            }

            // No level-up to handle: the cache is re-synced with the holder so a stale level is
            // not processed later.
            _currentUserLevel = _userInfoHolder.CurLevelConfig.LevelNumber;
            return null;
        }

        private Task ShowGiftsCalendarIfNeeded()
        {
            return _flowCoordinator.ShowGiftsCalendarIfNeeded();
        }

        /// <summary>
        /// Re-initializes the ad services first, then waits for any previous toast and ignores its
        /// failure. It starts the new toast without awaiting it and returns after the 1200 ms entry
        /// animation with an empty result.
        /// </summary>
        private async Task<LevelUpResult> DisplayLevelUpNotification(ILevelUpNotificationView view, int currentUserLevel,
                                                                     List<Machine> machines, LevelUpGift levelUpGift, LevelUpGift unlockGift)
        {
            await ReinitAdsServices();

            var curTask = _currentLevelUpNotificationTask;
            if (curTask != null)
            {
                try
                {
                    await curTask.ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // Stored so that the next level-up and the feature refresh can wait on this toast.
            _currentLevelUpNotificationTask =
                LevelUpNotificationInner(view, currentUserLevel, machines, levelUpGift, unlockGift);

            await GameTimer.Wait(1200).ConfigureAwait(false); // wait toast animation

            return new LevelUpResult();
        }

        private async Task ReinitAdsServices()
        {
            await _videoAdsService.Initialize();
            await _adsInAppService.Initialize();
        }

        /// <summary>
        /// The level-up challenge check runs on every exit path. When the view is still alive after
        /// the notification, there is an extra 500 ms pause first. The finally block clears the
        /// shared field so later toasts see no pending task.
        /// </summary>
        private async Task LevelUpNotificationInner(ILevelUpNotificationView view, int currentUserLevel,
                                                    List<Machine> machines, LevelUpGift levelUpGift,
                                                    LevelUpGift unlockGift)
        {
            try
            {
                await DisplayLevelNotification(view, currentUserLevel, levelUpGift).ConfigureAwait(false);
                if (!view.IsInitialized)
                {
                    await TryShowLevelUpChallengeConfiguration();
                    return;
                }

                await GameTimer.Wait(500).ConfigureAwait(false);
                if (!view.IsInitialized)
                {
                    await TryShowLevelUpChallengeConfiguration();
                    return;
                }

                await TryShowLevelUpChallengeConfiguration();
            }
            finally
            {
                _currentLevelUpNotificationTask = null; //  clean
            }
        }

        /// <summary>
        /// Fills and shows the toast, keeps it up for the configured duration, then hides it.
        /// Returns true when the view was torn down meanwhile (skipping the share wait and hide),
        /// and false after a normal close.
        /// </summary>
        private async Task<bool> DisplayLevelNotification(ILevelUpNotificationView view, int currentUserLevel, LevelUpGift levelUpGift)
        {
            // Replaced by the click handler when the user shares. Only the task from the last
            // click is awaited after the display time.
            var sharingTask = Task.FromResult(true);

            Action sharingHandler = () =>
            {
                // With sharing disabled, the share button instead collapses the coins panel if it
                // is showing.
                if (shareEnabled)
                {
                    sharingTask = ShareLevelUpClicked(view, currentUserLevel, levelUpGift);
                }
                else
                {
                    if (view.LevelUpInfoStates.AnyActiveState("LevelUpInfo_show_coins"))
                    {
                        view.LevelUpInfoStates_LevelUpInfo_hide_coins();
                    }
                }
            };

            // The handler is attached only while the toast is displayed and is removed after the
            // wait below.
            view.ShareBtn.Clicked += sharingHandler;

            view.LevelInfoText.Text = NumberFormatter.Format(currentUserLevel, 2);
            // Contribution points may be missing in the level config; they are then shown as 0.
            view.LoyaltyPointsText.Text = NumberFormatter.Format(_userInfoHolder.CurLevelConfig.ContributionPoints ?? 0, 2);
            view.WinCoinsText.Text = NumberFormatter.Format(_userInfoHolder.CurLevelConfig.BalanceBonus, 2);

            // The tooltip button state must match what a click will do: share or just acknowledge.
            if (shareEnabled)
            {
                view.TooltipBtnStates.SendEventIfNeeded("tooltipBtn_share");
            }
            else
            {
                view.TooltipBtnStates.SendEventIfNeeded("tooltipBtn_cool");
            }

            view.LevelUpInfoStates_LevelUpInfo_show_coins_Sync(true);

            // Resumes balance updates from the coins holder's centre, presumably so the bonus
            // coins visibly fly from the toast.
            _balanceUpdater.ResumeUpdateWithCoin(view.CoinsHolder.GetNodeCenter());

            _levelUpClientEvents.Notification(NotificationName.LevelUp, NotificationEventValue.Displayed);

            // The display time comes from levelup.notificationDuration.level and defaults to 5000
            // ms.
            await GameTimer.Wait(_clientProperties.Get<int>("levelup.notificationDuration.level", 5000)).ConfigureAwait(false);

            view.ShareBtn.Clicked -= sharingHandler;

            if (!view.IsInitialized)
            {
                return true;
            }

            await sharingTask.ConfigureAwait(false);

            if (view.LevelUpInfoStates.AnyActiveState("LevelUpInfo_show_coins"))
            {
                view.LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(true);
            }

            _levelUpClientEvents.Notification(NotificationName.LevelUp, NotificationEventValue.Closed);

            return false;
        }

        /// <summary>
        /// Returns false without doing anything when sharing is disabled or the gift has no id.
        /// Facebook-authorized users share directly. Other users go through BeSocialOperation,
        /// which receives the share as a delegate to run with its own sharing manager.
        /// </summary>
        private async Task<bool> ShareLevelUpClicked(ILevelUpNotificationView view, int currentUserLevel, LevelUpGift levelUpGift)
        {
            if (!_sharingManager.Enabled || string.IsNullOrEmpty(levelUpGift?.Gift?.Id))
            {
                return false;
            }

            if (_authorizationHolder.IsFacebook)
            {
                _levelUpClientEvents.SharingInitiated(LevelUpSharingType.LevelUp,
                    LevelUpSharingInitiator.Notification,
                    LevelUpSharingMode.Default);

                // The direct share uses the gift's level, while the BeSocial path below uses the
                // level passed in.
                await DoWithDeactivatedGame(_sharingManager.ShareLevelUp(levelUpGift.Level, levelUpGift.Gift.Id)).ConfigureAwait(false);
                return true;
            }

            if (!_authorizationHolder.IsFacebook)
            {
                _levelUpClientEvents.SharingInitiated(LevelUpSharingType.LevelUp,
                    LevelUpSharingInitiator.Notification,
                    LevelUpSharingMode.ProposeFbConnect);

                await DoWithDeactivatedGame(_contextHolder.RootContext.StartChildOperation<BeSocialOperation>(
                    Trigger.LevelUp.GetDescription(),
                    new Func<ISharingManager, Task>(sharingManager => sharingManager.ShareLevelUp(currentUserLevel, levelUpGift.Gift.Id)))).ConfigureAwait(false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deactivates the game while the given task runs, and reactivates it in finally, so a
        /// failing share still restores the game.
        /// </summary>
        private async Task DoWithDeactivatedGame(Task task)
        {
            _appState.DeactivateGame();
            try
            {
                await task.ConfigureAwait(false);
            }
            finally
            {
                _appState.ActivateGame();
            }
        }

        /// <summary>
        /// Shares an unlocked game. Non-standalone users share directly; standalone users are
        /// routed through BeSocialOperation with a deferred share delegate. Nothing happens when
        /// sharing is disabled.
        /// </summary>
        private async Task ShareMachineClicked(int currentUserLevel, Machine machine, LevelUpGift unlockGift)
        {
            if (!_sharingManager.Enabled)
            {
                return;
            }

            if (!_authorizationHolder.IsStandAlone)
            {
                _levelUpClientEvents.SharingInitiated(LevelUpSharingType.MachineUnlocked,
                    LevelUpSharingInitiator.Notification,
                    LevelUpSharingMode.Default);

                await DoWithDeactivatedGame(_sharingManager.ShareUnlockedMachine(unlockGift.Gift.Id, currentUserLevel, machine.Id, machine.Title)).ConfigureAwait(false);
            }
            else
            {
                _levelUpClientEvents.SharingInitiated(LevelUpSharingType.MachineUnlocked,
                    LevelUpSharingInitiator.Notification,
                    LevelUpSharingMode.ProposeFbConnect);

                await DoWithDeactivatedGame(_contextHolder.RootContext.StartChildOperation<BeSocialOperation>(
                    Trigger.LevelUp.GetDescription(),
                    new Func<ISharingManager, Task>(
                        sharingManager => sharingManager
                            .ShareUnlockedMachine(unlockGift.Gift.Id, currentUserLevel, machine.Id, machine.Title))))
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the explicit list, the minimum level and the every-N setting, with defaults of
        /// empty, 0 and 0. It leaves the actual decision to TriggerHelper.CheckCondition.
        /// </summary>
        private bool IsLevelSpecial(int currentUserLevel)
        {
            var levels = _clientProperties.Get("levelup.specialLevels.list", "");
            var specialMinLevel = _clientProperties.Get("levelup.specialLevels.min", 0);
            var specialEachLevel = _clientProperties.Get("levelup.specialLevels.each", 0);

            return TriggerHelper.CheckCondition(currentUserLevel, levels, specialMinLevel, specialEachLevel);
        }

        private Task<LevelUpResult> DisplayLevelMapPopup(LevelUpGift levelUpGift)
        {
            return _flowCoordinator.ExecuteLevelMapReward(levelUpGift);
        }

        private Task DisplayLevelMapStartedChallenge()
        {
            return _flowCoordinator.ExecuteLevelMapStartedChallenge();
        }

        private Task DisplayLevelMapChallengeReward()
        {
            return _flowCoordinator.ExecuteLevelMapChallengeReward();
        }


        private Task RefreshFeaturesFromLevelMap(Task notificationTask)
        {
            return _flowCoordinator.ExecuteLevelMapFeatureRefresh(notificationTask);
        }


        /// <summary>
        /// The popup operation receives the holder's current level config rather than just the
        /// level number.
        /// </summary>
        private async Task<LevelUpResult> DisplayLevelUpPopup(IOperationContext context, bool closeAfterDelay, bool isHigherMaxBetAvailable, List<Machine> machines, LevelUpGift levelUpGift)
        {
            return await context.StartChildOperation<LevelUpPopupOperation, LevelUpResult>(machines, 
                                                                                            _userInfoHolder.CurLevelConfig, 
                                                                                            levelUpGift,
                                                                                            closeAfterDelay,
                                                                                            isHigherMaxBetAvailable).ConfigureAwait(false);

        }

        /// <summary>
        /// Handles the level-up challenge only when it is enabled, has progress, and belongs to the
        /// current user. A completed challenge starts its bonus unless it was rewarded or
        /// postponed. A challenge without state is refreshed and then started. Otherwise milestone
        /// events may be sent. Progress is cleared afterwards so the same progress is not handled
        /// twice, except on the draw-disabled exit.
        /// </summary>
        protected async Task TryShowLevelUpChallengeConfiguration()
        {
            var progress = _levelUpChallengeManager.Progress;
            if (_levelUpChallengeManager.Enabled && progress != null && _levelUpChallengeManager.UserId == _userInfoHolder.User.UserId)
            {
                //checking for completed level-up challenge or start new challenge series
                if (progress.Completed.GetValueOrDefault())
                {
                    if (_levelUpChallengeManager.DrawDisabled)
                    {
                        return;
                    }
                    var bonusPostponed = progress.BonusPostponed.HasValue && progress.BonusPostponed.GetValueOrDefault();
                    var bonusRewarded = progress.Rewarded.HasValue && progress.Rewarded.GetValueOrDefault();
                    // A bonus the manager reports as postponed and whose time has run out counts
                    // as postponed, so no new bonus is started for it.
                    if (!bonusRewarded && _levelUpChallengeManager.State?.IsBonusPostponed == true &&
                        _levelUpChallengeManager.TimeToBonusEnd.TotalMilliseconds <= 0)
                    {
                        bonusPostponed = true;
                    }
                    if (!bonusRewarded && !bonusPostponed)
                    {
                        // Progress is cleared before StartBonus, so a re-entrant call during the
                        // bonus start finds nothing to handle.
                        _levelUpChallengeManager.Progress = null;
                        var bonusInfo = await _levelUpChallengeManager.StartBonus();
                        await _contextHolder.RootContext.StartChildOperation<LevelUpChallengeCompleteOperation>(bonusInfo)
                            .ConfigureAwait(false);
                    }
                }
                else if (progress.Start <= progress.Progress && _levelUpChallengeManager.State == null)
                {
                    await _levelUpChallengeManager.Refresh().ConfigureAwait(false);
                    // The start operation runs only if the refresh actually produced a challenge
                    // state.
                    if (_levelUpChallengeManager.State != null)
                    {
                        await _contextHolder.RootContext
                            .StartChildOperation<LevelUpChallengeStartOperation>(progress).ConfigureAwait(false);
                    }
                }
                else
                {
                    // Example for the last-level event: start 10, goal 15, progress 14 gives 15 -
                    // 14 = 1 and a span of 5 > 2. The event is not sent for spans of 2 or less.
                    if (progress.Goal - progress.Progress == 1 && progress.Goal - progress.Start > 2)
                    {
                        _levelUpChallengeManager.SendLastLevelEvent();
                    }
                    else if (progress.Goal - progress.Start >= 5)
                    {
                        // Half-goal example: start 10 and goal 17 give a span of 7, and
                        // Ceiling(3.5) = 4, so the event fires at progress 14. Spans under 5 never
                        // send it.
                        if (Math.Ceiling((double)(progress.Goal - progress.Start) / 2) ==
                            progress.Progress - progress.Start)
                        {
                            _levelUpChallengeManager.SendHalfGoalProgressEvent();
                        }
                    }
                }
                _levelUpChallengeManager.Progress = null;
            }
        }

        /// <summary>
        /// Used as the sharingTask trigger parameter. It logs a trigger-initiated share and shares
        /// the gift's level with the sharing manager supplied by the triggered flow.
        /// </summary>
        private Task SharingTask(ISharingManager sharingManager, LevelUpGift levelUpGift)
        {
            _levelUpClientEvents.SharingInitiated(LevelUpSharingType.LevelUp,
                                                  LevelUpSharingInitiator.Trigger,
                                                  LevelUpSharingMode.Default);

            return sharingManager.ShareLevelUp(levelUpGift.Level, levelUpGift.Gift.Id);
        }

        /// <summary>
        /// Prefetches only on WiFi, and only when the holder's next level is above the last one
        /// prefetched. Each next level is queued once per instance, at low download priority.
        /// </summary>
        public void DownloadForNextLevel()
        {
            if (_connectionProvider.ConnectionType == ConnectionType.WiFi
                && _nextUserLevel < _userInfoHolder.NextLevelConfig.LevelNumber)
            {
                _nextUserLevel = _userInfoHolder.NextLevelConfig.LevelNumber;

                var machinesForLevel = GetMachinesForLevel(_userInfoHolder.NextLevelConfig.LevelNumber);

                // В первую очередь скачивать самые последние игры
                foreach (var m in machinesForLevel.Reverse())
                {
                    // The machines are enumerated in room order and then game order, and that
                    // order is reversed here.
                    _machineDownloader.DownloadMachine(m,
                        DownloadPriority.Low);
                }
            }
        }

        /// <summary>
        /// Flattens the games of all lobby rooms and keeps those whose AvailableFromLevel equals
        /// the level exactly, excluding featured and quietly featured games. The result is lazy and
        /// is re-evaluated on each enumeration.
        /// </summary>
        private IEnumerable<Solrivex.Network.Api.Game.Dto.Machine> GetMachinesForLevel(int level)
        {
            return _lobbyArenaHolder.Lobby.Rooms
                .SelectMany(r => r.Games, (r, m) => m)
                .Where(m => m.AvailableFromLevel == level)
                .Where(m => !m.IsFeatured() && !m.IsFeaturedQuietly());
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpService");
        /// <summary>
        /// Facebook is treated as disabled only for non-Facebook users when social login is
        /// switched off; that property defaults to enabled.
        /// </summary>
        private bool disableFacebook => !isFbLogin && !_clientProperties.Get("features.sociallogin.enabled", true);
        private bool isFbLogin => _authorizationHolder?.GetAuthorizationKey()?.IsFacebook == true;
        /// <summary>
        /// Example: a non-Facebook user with features.sociallogin.enabled set to false gets no
        /// sharing. Any Facebook user, or any user while social login is enabled, can share.
        /// </summary>
        private bool shareEnabled => isFbLogin || !disableFacebook;

        private readonly object _syncLock = new object();
    }

}
