/*
 * Keeps the client's copy of the current challenge in step with the challenge service and turns
 * its changes into events for the UI. New configs from refresh, reward, skip and start calls all
 * pass through RefreshChallengeInternal and Init, which replace the stored Challenge and raise a
 * state event. Progress updates pass through UpdateChallengeState, which compares completed tasks
 * before and after the change to set the completion flags. A timer tick, which does nothing until
 * Initialize has finished, polls progress, looks for a new challenge once the current one is gone,
 * fires the before-end event and plans the completion popup. Every state event goes through a
 * nested balance updater, which holds events back while balance updates are locked and delivers
 * them on resume.
 */
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Network;
using Solrivex.Features.Challenges.Network.Exceptions;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.Challenges.Services {
    /// <summary>
    /// Timer ticks, async continuations and listener callbacks all reach this object. The pending
    /// popup fields, the planned updates, the notified ids and the timer each have their own lock.
    /// The config reference is replaced in Init without a lock.
    /// </summary>
    public class ChallengeManager : IChallengeManager, IDisposable, IAppResumeListener {
        /// <summary>
        /// Fallback values passed as defaults to the matching client property lookups in the push
        /// properties below.
        /// </summary>
        private const string EndingPushTitle = "Solrivex Slots";
        private const string EndingPushMessage = "The challenge is running out!";
        private const string EndingPushType = "ChallengeEndingPush";
        private const string EndingPushSound = "Default";

        private const string UnrewardedPushTitle = "Solrivex Slots";
        private const string UnrewardedPushMessage = "Complete the challenge with FREE G-COINS! Collect your REWARD and progress!";
        private const string UnrewardedPushType = "ChallengeUnrewardedPush";
        private const string UnrewardedPushSound = "Default";
        /// <summary>
        /// In minutes, since PlanNotificationPush turns the interval into a delay with
        /// TimeSpan.FromMinutes.
        /// </summary>
        private const int UnrewardedPushInterval = 10;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ChallengeManager));

        /// <summary>
        /// Holds back challenge state events while balance updates are stopped or locked and merges
        /// them into one pending State. That state is released on any resume call or on
        /// ProcessStateChanges. Balance amounts and animation arguments passed in are not used.
        /// </summary>
        internal class ChallengeEventsBalanceUpdater : IBalanceUpdater
        {
            private readonly ChallengeManager _challengeManager;

            /// <summary>
            /// The pending merged state, null when nothing is buffered. The manager's public State
            /// returns this, so it reads null whenever events are being delivered directly.
            /// </summary>
            public ChallengeState State { get; private set; }
            private bool _updateStopped = false;
            private readonly object _syncLock = new object();

            public ChallengeEventsBalanceUpdater(ChallengeManager challengeManager)
            {
                _challengeManager = challengeManager;
            }

            /// <summary>
            /// When updating is not stopped, the state is fired right away, after the lock is
            /// released. Otherwise it is merged into the buffered state. The completion flags are
            /// OR-ed so that a completion from an earlier buffered event survives a later event
            /// without it, and every other field takes the newest value. Example: buffered
            /// TaskCompleted true, then a new event with TaskCompleted false and CurrentNumber 7,
            /// gives TaskCompleted true and CurrentNumber 7.
            /// </summary>
            public void PlanChallengeEvent(ChallengeState state)
            {
                Log.Debug("Plan changed event {0}, {1}, {2}, {3}, {4}", state.ChallengeCompleted, state.TaskCompleted,
                    state.RewardAvailable, state.CurrentNumber, state.TotalNumber);
                lock (_syncLock)
                {
                    if (_updateStopped)
                    {
                        if (State != null)
                        {
                            State.TaskCompleted = State.TaskCompleted || state.TaskCompleted;
                            State.ChallengeCompleted = State.ChallengeCompleted || state.ChallengeCompleted;
                            State.CurrentNumber = state.CurrentNumber;
                            State.TotalNumber = state.TotalNumber;
                            State.RewardAvailable = state.RewardAvailable;
                            State.CurrentTask = state.CurrentTask;
                            State.LastTask = state.LastTask;
                            State.NoChallenge = state.NoChallenge;
                            State.Multipler = state.Multipler;
                            State.FromSpin = state.FromSpin;
                        }
                        else
                        {
                            // The first buffered event is kept by reference, and later events are
                            // copied into that same object.
                            State = state;
                        }

                        return;
                    }
                }

                _challengeManager.FireChallengeStateChanged(state);
            }

            /// <summary>
            /// The amount is ignored; only the stop signal matters here.
            /// </summary>
            public void DecreaseBalanceAndStopUpdate(double decreaseAmount)
            {
                StopUpdating();
            }

            private void StopUpdating()
            {
                lock (_syncLock)
                {
                    _updateStopped = true;
                }
            }

            /// <summary>
            /// Clears the stop flag and takes the buffered state under the lock, then fires it
            /// after the lock is released, so handlers do not run while the lock is held.
            /// </summary>
            private void ResumeUpdating()
            {
                ChallengeState state = null;
                lock (_syncLock)
                {
                    _updateStopped = false;
                    state = State;
                    State = null;
                }

                if (state != null)
                {
                    _challengeManager.FireChallengeStateChanged(state);
                }
            }

            /// <summary>
            /// Flushes the buffered state without clearing the stop flag, so later events keep
            /// being buffered until a resume call.
            /// </summary>
            public void ProcessStateChanges()
            {
                ChallengeState state = null;
                lock (_syncLock)
                {
                    state = State;
                    State = null;
                }

                if (state != null)
                {
                    _challengeManager.FireChallengeStateChanged(state);
                }
            }

            /// <summary>
            /// Every resume variant, like UnlockBalance, ends in ResumeUpdating, and their
            /// arguments are ignored.
            /// </summary>
            public void ResumeUpdate(bool animate = true)
            {
                ResumeUpdating();
            }

            public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Spiral)
            {
                ResumeUpdating();
            }

            public void AddBalanceToShown(double sumToAdd)
            {
            }

            /// <summary>
            /// Returns true for any sum; this updater tracks no balance.
            /// </summary>
            public bool IsBalanceEnough(double sum)
            {
                return true;
            }

            public void PiggyBankAnim(double newPercent, bool animate)
            {
            }

            public void ResumeUpdateWithDisplayed(bool animate = true)
            {
                ResumeUpdating();
            }

            public void LockBalance(double lockAmount)
            {
                StopUpdating();
            }

            public void UnlockBalance()
            {
                ResumeUpdating();
            }
        }

        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action<ChallengeState> ChallengeStateChanged = (a) => { };
        public event Action<int> ChallengeEnding = (a) => { };
        public event Action ChallengeStarted = () => { };
        public event Action ChallengeRewarded = () => { };
        public event Action<bool> EnableChanged = (a) => { };

        /// <summary>
        /// Current challenge, or null when there is none or the last config failed GetConfigValid.
        /// Only Init replaces it.
        /// </summary>
        private Challenge _config;

        private readonly IClientProperties _clientProperties;
        private readonly IChallengeService _challengeService;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly ChallengeSlotListener _slotListener;

        private readonly IRequestWatcher _requestWatcher;
        private readonly ChallengeLobbyListener _lobbyListener;

        private GameTimer _gameTimer;
        private readonly object _timerLock = new object();

        private readonly ChallengeEventsBalanceUpdater _challengeStateUpdater;
        private readonly ChallengeResourceLoader _challengeResourceLoader;
        private readonly IBalanceUpdaterRegistrator _balanceUpdaterRegistrator;
        private readonly IAuthState _authState;
        private readonly IAppState _appState;
        private readonly IAppResumeWatcher _appResumeWatcher;

        /// <summary>
        /// State waiting for the completion popup, set when a task has just completed and a reward
        /// is available. _notificationPlanned records that the popup for it is already scheduled.
        /// </summary>
        private ChallengeState _toNotify;
        private readonly object _notifyLock = new object();

        private readonly IFlowCoordinator _flowCoordinator;

        private readonly ITreasureBox _treasureBox;

        /// <summary>
        /// Re-entrancy guard: a tick that arrives while the previous one is still awaiting network
        /// calls returns at once.
        /// </summary>
        private bool _inTimer = false;
        /// <summary>
        /// MinValue makes the first eligible tick poll progress immediately.
        /// </summary>
        private DateTime _lastProgressUpdate = DateTime.MinValue;

        /// <summary>
        /// Times at which a progress poll was requested. Any entry already in the past triggers a
        /// poll on the next tick and is then removed.
        /// </summary>
        private readonly SortedSet<DateTime> _plannedUpdates = new SortedSet<DateTime>();

        /// <summary>
        /// Ids of challenges whose before-end event has already fired, so each challenge fires it
        /// at most once per manager instance.
        /// </summary>
        private readonly HashSet<int> _notifiedChallenges = new HashSet<int>();
        /// <summary>
        /// Id of the completed but unrewarded task last seen by PlanNotificationPush; 0 means none.
        /// </summary>
        private long _notifiedTaskId = 0;
        private bool _notificationPlanned;
        /// <summary>
        /// MinValue lets the first new-challenge check run at once.
        /// </summary>
        private DateTime _lastCheckForNewChallenge = DateTime.MinValue;
        /// <summary>
        /// Last user level seen by OnUserChanged. Because it starts at 0, the first user change
        /// with a nonzero level also triggers a refresh.
        /// </summary>
        private int _lastLevel = 0;

        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfoHolder;

        /// <summary>
        /// Exposed as SyncLock; guards replacement of DisplayState.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Set when Initialize finishes, even if it threw. Timer ticks before that do nothing.
        /// </summary>
        private bool _initialized;

        public ChallengeManager(IClientProperties clientProperties, IChallengeService challengeService,
            ISlotApiWatcher slotApiWatcher, IRequestWatcher requestWatcher, ChallengeResourceLoader challengeResourceLoader,
            IBalanceUpdaterRegistrator balanceUpdaterRegistrator, IAuthState authState,
            IAppState appState, IAppResumeWatcher appResumeWatcher, IFlowCoordinator flowCoordinator,
            ITreasureBox treasureBox, ILobbyArenaHolder lobbyArenaHolder, IUserInfoHolder userInfoHolder)
        {
            _clientProperties = clientProperties;
            _challengeService = challengeService;
            _slotApiWatcher = slotApiWatcher;
            _requestWatcher = requestWatcher;
            _challengeResourceLoader = challengeResourceLoader;
            _balanceUpdaterRegistrator = balanceUpdaterRegistrator;
            _authState = authState;
            _appState = appState;
            _appResumeWatcher = appResumeWatcher;

            _flowCoordinator = flowCoordinator;

            _treasureBox = treasureBox;

            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfoHolder = userInfoHolder;

            // The listeners and the balance updater registered here are unregistered in Dispose.
            _slotListener = new ChallengeSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);

            _lobbyListener = new ChallengeLobbyListener(this, _clientProperties.Get<bool>("challenges.requestProgressOnSpin", false));
            _requestWatcher.RegisterListener(_lobbyListener);

            _challengeStateUpdater = new ChallengeEventsBalanceUpdater(this);

            // This registration is what lets balance lock, stop and resume calls gate challenge
            // state events.
            _balanceUpdaterRegistrator.Register(_challengeStateUpdater);

            DisplayState = new ChallengeDisplayState();

            _appResumeWatcher.RegisterListener(this);

            _userInfoHolder.UserChanged += OnUserChanged;
        }

        /// <summary>
        /// This is an async void event handler, so every exception must be caught here, since no
        /// caller can observe it. _lastLevel is updated before the await, so repeated UserChanged
        /// events for the same level during a refresh do not start a second one. With a valid
        /// config, completion is compared before and after the refresh, so a level-up that
        /// completes a task sets the flags. Without one, a plain state event is raised only if a
        /// challenge appeared.
        /// </summary>
        private async void OnUserChanged()
        {
            if (Enabled && _userInfoHolder.User != null && _userInfoHolder.User.Level != _lastLevel)
            {
                _lastLevel = _userInfoHolder.User.Level;
                try
                {
                    if (IsConfigValid)
                    {
                        var completionBefore = ChallengeCompletionState.FromConfig(Config.Info);
                        await RefreshChallengeConfig(true).ConfigureAwait(false);
                        OnChallengeStateChanged(completionBefore, false);
                    }
                    else
                    {
                        await RefreshChallengeConfig(true).ConfigureAwait(false);
                        if (IsConfigValid)
                        {
                            OnChallengeStateChanged(false, false, false);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Warn("Exception during refreshing challenge after levelup", e);
                }
            }
        }

        /// <summary>
        /// Refreshes the config with startNew set and starts the timer only when the feature is
        /// enabled; otherwise the config is cleared. An exception from the refresh reaches the
        /// caller and leaves the timer unstarted.
        /// </summary>
        public async Task Initialize()
        {
            try
            {
                if (FeatureEnabled)
                {
                    await RefreshChallengeConfig(true).ConfigureAwait(false);
                    InitTimer();
                }
                else
                {
                    DisableChallenge();
                }
            }
            finally
            {
                _initialized = true;
            }
        }

        /// <summary>
        /// Returns the balance updater's buffered state, not the current challenge;
        /// GetChallengeState builds that.
        /// </summary>
        public ChallengeState State
        {
            get { return _challengeStateUpdater.State; }
        }

        /// <summary>
        /// The old timer is stopped and unhooked before it is replaced, so calling this again does
        /// not leave two timers raising ticks.
        /// </summary>
        private void InitTimer()
        {
            lock (_timerLock)
            {
                if (_gameTimer != null)
                {
                    _gameTimer.Stop();
                    _gameTimer.Elapsed -= OnTimerElapsed;
                }

                _gameTimer = new GameTimer(1000f, 1000f);
                _gameTimer.Elapsed += OnTimerElapsed;

                _gameTimer.Start();
            }
        }

        private void StopTimer()
        {
            lock (_timerLock)
            {
                if (_gameTimer != null)
                {
                    _gameTimer.Elapsed -= OnTimerElapsed;
                    _gameTimer.Stop();
                }
            }
        }

        /// <summary>
        /// async void adapter for the timer's Elapsed event; the work and its exception handling
        /// live in TimerElapsed.
        /// </summary>
        private async void OnTimerElapsed()
        {
            await TimerElapsed().ConfigureAwait(false);
        }

        /// <summary>
        /// Each tick passes through guards in order: not yet initialized, logged out, previous tick
        /// still running, or updates suspended. Any of these skips the tick.
        /// </summary>
        private async Task TimerElapsed()
        {
            if (!_initialized)
            {
                return;
            }

            if (_authState.IsLogouted())
            {
                return;
            }
            if (_inTimer)
            {
                return;
            }
            if (SuspendUpdates)
            {
                return;
            }

            try
            {
                _inTimer = true;
                // When challenges are switched off or the user is below challenges.minLevel, the
                // config is cleared on each tick.
                if (!Enabled)
                {
                    DisableChallenge();
                    return;
                }

                // With no valid challenge, or one whose end time has passed, the tick only looks
                // for a new one, at the rate CheckForNewChallengeIfNeeded allows.
                if (!ConfigValid || Config.GetEndTime() < DateTime.Now)
                {
                    await CheckForNewChallengeIfNeeded().ConfigureAwait(false);
                    return;
                }

                // A rewarded challenge skips polling and notifications until its end time passes,
                // and then the branch above starts looking for a new one.
                if (Config.Info.Rewarded)
                {
                    return;
                }


                NotifyChallengeBeforeEnd();

                var plannedUpdate = CheckPlannedUpdate();

                // Polls when a lobby request asked for it or when more than RefreshInterval
                // seconds have passed since the last poll. With the default of 15, a poll at
                // second 0 is followed by one on the first tick after second 15.
                if (plannedUpdate || (DateTime.Now - _lastProgressUpdate).TotalSeconds > RefreshInterval)
                {
                    await UpdateProgress().ConfigureAwait(false);
                }

                PlanNotificationPush();

                PlanNotificationPopup();
            }
            catch (Exception e)
            {
                Log.Warn("Exception on challenge timer", e);
            }
            finally
            {
                _inTimer = false;
            }
        }

        /// <summary>
        /// Finds the first task that is completed but not rewarded. When that task differs from the
        /// last one seen, it computes a delay in minutes: the configured interval, shortened so it
        /// ends before the before-end window, and logs it when positive. Example with interval 10
        /// and before-end 10: 25 minutes left gives leftMinutes 15 and delay 10; 14.8 minutes left
        /// truncates to 14, giving 4 and delay 4; 8 minutes left gives a negative delay, so nothing
        /// is logged as planned.
        /// </summary>
        private void PlanNotificationPush()
        {
            if (UnrewardedPushEnabled)
            {
                if (IsConfigValid && !Config.Info.Rewarded)
                {
                    var task = Config.Tasks.Values.FirstOrDefault(t => t.IsCompleted() && !t.IsRewarded());
                    if (task == null)
                    {
                        // No such task now, for example after it was rewarded. Forgetting the id
                        // lets a later task, or the same id, be handled again.
                        if (_notifiedTaskId != 0)
                        {
                            _notifiedTaskId = 0;
                            Log.Info("Cancel planned challenge completion notification push");
                        }

                        return;
                    }

                    if (_notifiedTaskId != task.Id)
                    {
                        Log.Info("Cancel planned challenge completion notification push");
                        _notifiedTaskId = task.Id;

                        int delay = UnrewardedLocalPushInterval;
                        int leftMinutes = (int) (Config.GetEndTime() - DateTime.Now).TotalMinutes -
                                          BeforeEndNotificationInterval;
                        delay = Math.Min(delay, leftMinutes);

                        var delayTs = TimeSpan.FromMinutes(delay);
                        if (delayTs.TotalMilliseconds > 0)
                        {
                            Log.Info("Planning challenge completion notification push in {0} minutes", delay);
                        }
                    }
                }
                else
                {
                    Log.Info("Cancel planned challenge completion notification push");
                }
            }
            
        }

        /// <summary>
        /// Schedules the completion popup at most once per pending state. The flag is set under the
        /// lock before anything else, so overlapping ticks cannot both schedule it. It is set even
        /// when the popup property is off, and it stays set until ResetPopupNotification runs or a
        /// new completion clears it.
        /// </summary>
        private void PlanNotificationPopup()
        {
            lock (_notifyLock)
            {
                if (_toNotify == null || _notificationPlanned)
                {
                    return;
                }

                _notificationPlanned = true;
            }

            if (_clientProperties.Get<bool>("challenges.completionNotifiers.popup"))
            {

                var actionDescr = new FlowActionDescription("challenges.notifyCompletion");
                var flow = new FlowDescription("challenges.notifyCompletion", actionDescr);
                // Order of preference: queue behind a flow that is already running, else hand it
                // to the active machine's action scheduler, else start it now.
                if (_flowCoordinator.ScheduleAfterRunningFlow(flow))
                {
                    return;
                }

                if (_appState.ActiveMachine != null)
                {
                    var scheduler = _appState.GetActionScheduler();
                    if (scheduler != null)
                    {
                        scheduler.ScheduleAction(() => _flowCoordinator.ExecuteFlow(flow));
                        return;
                    }
                }

                _flowCoordinator.StartFlow(flow);
            }
        }

        /// <summary>
        /// OnChallengeStateChanged calls this for every state that is not a rewardable task
        /// completion, so a stale popup is dropped.
        /// </summary>
        public void ResetPopupNotification()
        {
            lock (_notifyLock)
            {
                _toNotify = null;
                _notificationPlanned = false;
            }
        }

        public bool NeedNotification()
        {
            lock (_notifyLock)
            {
                return _toNotify != null;
            }
        }

        /// <summary>
        /// Rate-limited to once per challenges.newChallengeCheckRate seconds, default 60. With the
        /// last check 45 seconds ago the call does nothing; at 61 seconds it refreshes. The
        /// timestamp is set before the await, so a failing refresh still waits a full period.
        /// ChallengeStarted is raised only when the refresh yields a valid, unrewarded challenge
        /// with time left.
        /// </summary>
        private async Task CheckForNewChallengeIfNeeded()
        {
            int checkRate = _clientProperties.Get<int>("challenges.newChallengeCheckRate", 60);
            if (DateTime.Now.AddSeconds(-checkRate) > _lastCheckForNewChallenge)
            {
                _lastCheckForNewChallenge = DateTime.Now;
                await RefreshChallengeConfig(true).ConfigureAwait(false);

                if (ConfigValid && !Config.Info.Rewarded && Config.Info.TimeToEnd.GetValueOrDefault() > 0)
                {
                    ChallengeStarted();
                }
            }
        }

        /// <summary>
        /// Raises ChallengeEnding once per challenge id when fewer than
        /// challenges.beforeEnd.minutes (default 10) remain, passing the rounded minutes: 9.6
        /// minutes left passes 10, and 0.4 passes 0. The id is checked again under the lock before
        /// it is added, so two overlapping calls cannot both fire. A missing id counts as 0, so
        /// such challenges share one entry.
        /// </summary>
        private void NotifyChallengeBeforeEnd()
        {
            lock (_notifiedChallenges)
            {
                if (_notifiedChallenges.Contains(Config.Info.Id.GetValueOrDefault()))
                {
                    return;
                }
            }

            if (!_clientProperties.Get<bool>("challenges.beforeEnd.enabled", true))
            {
                return;
            }

            var inMinute = _clientProperties.Get<int>("challenges.beforeEnd.minutes", 10);
            var endsInMinutes = (Config.GetEndTime() - DateTime.Now).TotalMinutes;
            if (endsInMinutes < inMinute)
            {
                lock (_notifiedChallenges)
                {
                    if (_notifiedChallenges.Contains(Config.Info.Id.GetValueOrDefault()))
                    {
                        return;
                    }

                    _notifiedChallenges.Add(Config.Info.Id.GetValueOrDefault());
                }

                ChallengeEnding((int) Math.Round(endsInMinutes));
            }
        }

        /// <summary>
        /// Removes every requested time already in the past and reports whether there was any. The
        /// comparison is strict, so a request made in the same instant as the check waits for the
        /// next tick.
        /// </summary>
        private bool CheckPlannedUpdate()
        {
            bool result = false;
            List<DateTime> toRemove;
            lock (_plannedUpdates)
            {
                toRemove = _plannedUpdates.Where(time => time < DateTime.Now).ToList();
                if (toRemove.Count > 0)
                {
                    result = true;

                    foreach (var date in toRemove)
                    {
                        _plannedUpdates.Remove(date);
                    }
                }
            }

            return result;
        }

        public bool Enabled
        {
            get
            {
                return FeatureEnabled;
            }
        }

        /// <summary>
        /// True when challenges are switched on (default true) and either no user is loaded yet or
        /// the user meets challenges.minLevel (default 0). Example: minLevel 5 with level 4 gives
        /// false; with no user loaded it gives true.
        /// </summary>
        public bool FeatureEnabled
        {
            get
            {
                return _clientProperties.Get<bool>("features.challenges.enabled", true) && (_userInfoHolder.User == null || _clientProperties.Get<int>("challenges.minLevel", 0) <= _userInfoHolder.User.Level);
            }
        }

        public bool IsConfigValid
        {
            get
            {
                return ConfigValid;
            }
        }

        public bool IsVip
        {
            get { return Config?.Info?.IsVipHost ?? false; }
        }

        /// <summary>
        /// Claims the reward on the server and replaces the config through
        /// RefreshChallengeInternal, whose Init already raises one state event. It then raises a
        /// second event without completion flags, raises ChallengeRewarded, and finally updates the
        /// treasure box.
        /// </summary>
        public async Task<ChallengeRewardResponse> RewardChallenge()
        {
            var reward = await _challengeService.RewardChallenge().ConfigureAwait(false);
            RefreshChallengeInternal(reward.Challenge, reward.HasMoreChallenges.GetValueOrDefault());

            OnChallengeStateChanged(false, false, false);

            ChallengeRewarded();

            await _treasureBox.Update(Config).ConfigureAwait(false);
            return reward;
        }

        /// <summary>
        /// The refreshed config raises its state event through Init; unlike RewardChallenge, no
        /// reward event follows.
        /// </summary>
        public async Task<ChallengeTaskRewardResponse> RewardActiveTask()
        {
            var reward = await _challengeService.RewardChallengeTask().ConfigureAwait(false);
            RefreshChallengeInternal(reward.Challenge, reward.HasMoreChallenges.GetValueOrDefault());
            
            return reward;
        }

        public async Task SkipActiveTask()
        {
            var response = await _challengeService.SkipChallengeTask().ConfigureAwait(false);
            RefreshChallengeInternal(response.Challenge, response.HasMoreChallenges.GetValueOrDefault());
        }

        public bool HasMoreChallenges { get; private set; }
        public bool OnlyHasMoreChallenges { get; set; }

        /// <summary>
        /// A fresh DisplayState replaces the one RefreshChallengeInternal may just have reset. The
        /// swap happens under SyncLock, so code holding that lock keeps seeing one object.
        /// </summary>
        public async Task StartNewChallenge()
        {
            var response = await _challengeService.StartNewChallenge().ConfigureAwait(false);
            RefreshChallengeInternal(response.Challenge, response.HasMoreChallenges.GetValueOrDefault());

            lock (_syncLock)
            {
                DisplayState = new ChallengeDisplayState();
            }
        }

        public object SyncLock
        {
            get { return _syncLock; }
        }

        /// <summary>
        /// Delivers a buffered state event even while balance updates are still stopped.
        /// </summary>
        public void ProcessStateChanges()
        {
            _challengeStateUpdater.ProcessStateChanges();
        }

        /// <summary>
        /// With no valid config, returns a placeholder state marked NoChallenge.
        /// </summary>
        public ChallengeState GetChallengeState()
        {
            if (ConfigValid)
            {
                return ChallengeState.FromConfig(Config.Info);
            }
            else
            {
                return new ChallengeState(false, 0, 1, false, null) {NoChallenge = true};
            }
        }

        public ChallengeDisplayState DisplayState { get; private set; }

        /// <summary>
        /// Does nothing while updates are suspended or when there is no valid config or active
        /// task. Progress for the active task is applied locally. Missing progress, or progress
        /// naming a different task, means the local config is out of date, so the whole config is
        /// fetched again. In both cases completion is compared with the snapshot taken first, and
        /// the treasure box gets the new config.
        /// </summary>
        public async Task UpdateChallengeState(ChallengeProgressDTO progress, bool fromSpin)
        {
            if (SuspendUpdates || !ConfigValid)
            {
                return;
            }

            var activeTask = Config.Info.GetActiveTask();
            if (activeTask == null)
            {
                return;
            }

            var completionBefore = ChallengeCompletionState.FromConfig(Config.Info);

            if (progress?.Task == null || activeTask.Id != progress.Task.TaskId.GetValueOrDefault())
            {
                await RefreshChallengeConfig(true).ConfigureAwait(false);
                OnChallengeStateChanged(completionBefore, fromSpin);

                await _treasureBox.Update(Config).ConfigureAwait(false);
                return;
            }

            await UpdateTasks(progress).ConfigureAwait(false);

            OnChallengeStateChanged(completionBefore, fromSpin);

            await _treasureBox.Update(Config).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Only the task's counter is written. An id that is not in Config.Tasks triggers a full
        /// refresh instead.
        /// </summary>
        private async Task UpdateTasks(ChallengeProgressDTO progress)
        {
            if (progress.Task != null)
            {
                var taskState = progress.Task;
                if (!Config.Tasks.ContainsKey(taskState.TaskId.GetValueOrDefault()))
                {
                    await RefreshChallengeConfig(true).ConfigureAwait(false);
                    return;
                }
                Config.Tasks[taskState.TaskId.GetValueOrDefault()].CurrentNumberDouble = taskState.CurrentNumberDouble.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Only ChallengeExceptionBase is handled, by clearing the config through Init(null); any
        /// other exception reaches the caller.
        /// </summary>
        public async Task RefreshChallengeConfig(bool startNew = false)
        {

            try
            {
                var configResponse = await _challengeService.GetChallengeConfig(startNew).ConfigureAwait(false);
                RefreshChallengeInternal(configResponse.Challenge, configResponse.HasMoreChallenges.GetValueOrDefault());
            }
            catch (ChallengeExceptionBase e)
            {
                Log.Warn("Exception on refreshing challenges", e);
                Init(null);
            }
        }

        /// <summary>
        /// HasMoreChallenges is the server's flag narrowed to cases where the given challenge is
        /// null, rewarded or out of time. Flag true with an unrewarded challenge and TimeToEnd 300
        /// gives false; the same with TimeToEnd 0 gives true. The null check short-circuits before
        /// TimeToEnd is read. OnlyHasMoreChallenges keeps the raw flag.
        /// </summary>
        private void RefreshChallengeInternal(ChallengeConfigDTO challengeConfig, bool hasMoreChallenges)
        {
            OnlyHasMoreChallenges = hasMoreChallenges;
            HasMoreChallenges = hasMoreChallenges
                                && (!(challengeConfig != null && !challengeConfig.Rewarded) || challengeConfig.TimeToEnd.GetValueOrDefault() <= 0);

            _challengeResourceLoader.StartDownloadingResources(challengeConfig);

            // Id and progress are captured before Init replaces the config, so the change can be
            // detected afterwards.
            var oldChallengeId = GetChallengeIdSafe();
            var oldProgress = GetProgressSafe();

            Init(challengeConfig);

            var newChallengeId = GetChallengeIdSafe();
            var curProgress = GetProgressSafe();

            // The display state is reset when the challenge id changes, or when the active task
            // index or its counter goes down. The two comparisons are independent, so moving from
            // (task 1, 40) to (task 2, 0) also resets. So does a config without an active task,
            // which reports (0, 0).
            if (newChallengeId != oldChallengeId || curProgress.Item1 < oldProgress.Item1 ||
                curProgress.Item2 < oldProgress.Item2)
            {
                DisplayState.Reset(Config);
            }
        }

        public void DisableChallenge()
        {
            Init(null);
        }

        /// <summary>
        /// Returns 0 when there is no config or the id is missing.
        /// </summary>
        private int GetChallengeIdSafe()
        {
            var result = 0;
            if (Config != null && Config.Info != null)
            {
                result = Config.Info.Id.GetValueOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Returns the active task's position in the task list and its current count, or (0, 0)
        /// when there is no config or no active task.
        /// </summary>
        private Tuple<int, double> GetProgressSafe()
        {
            var cfg = Config;
            if (cfg != null && cfg.Info != null)
            {
                var task = cfg.Info.GetActiveTask();

                if (task != null)
                {
                    return new Tuple<int, double>(cfg.Info.Tasks.IndexOf(task), task.CurrentNumberDouble);
                }
            }

            return new Tuple<int, double>(0, 0);
        }

        /// <summary>
        /// Asks for a progress poll on the next timer tick, through CheckPlannedUpdate.
        /// </summary>
        public void OnLobbyRequest()
        {
            lock (_plannedUpdates)
            {
                _plannedUpdates.Add(DateTime.Now);
            }
        }

        /// <summary>
        /// The poll time is recorded even when the response is null. An exception skips the
        /// recording, so the next tick polls again.
        /// </summary>
        private async Task UpdateProgress()
        {
            var progressResponse = await _challengeService.GetChallengeProgress().ConfigureAwait(false);

            if (progressResponse != null)
            {
                await UpdateChallengeState(progressResponse.ChallengeProgress, false).ConfigureAwait(false);
            }

            _lastProgressUpdate = DateTime.Now;
        }

        public async Task ProgressClientTask(long taskId, int count = 1)
        {
            var res = await _challengeService.TrackClientTask(taskId, count).ConfigureAwait(false);
            await UpdateChallengeState(res.ChallengeProgress, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Reports only when the active task's Type is InviteNFriendsTask; otherwise the call does
        /// nothing.
        /// </summary>
        public async Task TryProgressInviteTask(int number)
        {
            if (!Enabled || !IsConfigValid)
            {
                return;
            }

            var activeTask = Config.Info.GetActiveTask();
            if (activeTask == null)
            {
                return;
            }

            if (activeTask.Type == "InviteNFriendsTask")
            {
                var res = await _challengeService.TrackClientTask(activeTask.Id, number).ConfigureAwait(false);
                await UpdateChallengeState(res.ChallengeProgress, false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// While true, timer ticks and UpdateChallengeState return without doing anything.
        /// </summary>
        public bool SuspendUpdates { get; set; }

        /// <summary>
        /// ChallengeCompleted is set only on the transition to completed. TaskCompleted is set when
        /// at least one task is completed now that was not before. Example: completed tasks {1}
        /// before and {1, 2} after gives TaskCompleted true; {1} both times gives false.
        /// </summary>
        private void OnChallengeStateChanged(ChallengeCompletionState completionBefore, bool fromSpin)
        {
            if (Config == null || !ConfigValid)
            {
                OnChallengeStateChanged(false, false, fromSpin);
                return;
            }

            var completionAfter = ChallengeCompletionState.FromConfig(Config.Info);
            OnChallengeStateChanged(completionAfter.IsCompleted && !completionBefore.IsCompleted,
                completionAfter.CompletedTasks.Any(t => !completionBefore.CompletedTasks.Contains(t)), fromSpin);
        }

        /// <summary>
        /// Builds the state from the current config and hands it to the balance updater, which
        /// fires it now or buffers it. A state is recorded for the completion popup only when a
        /// task has just completed and a reward is available, and clearing _notificationPlanned
        /// lets each such completion schedule its own popup. Any other state drops a pending popup.
        /// </summary>
        private void OnChallengeStateChanged(bool challengeCompleted, bool taskCompleted, bool fromSpin)
        {
            var state = GetChallengeState();
            state.ChallengeCompleted = challengeCompleted;
            state.TaskCompleted = taskCompleted;
            state.FromSpin = fromSpin;

            _challengeStateUpdater.PlanChallengeEvent(state);

            if (state.TaskCompleted && state.RewardAvailable)
            {
                lock (_notifyLock)
                {
                    _toNotify = state;
                    _notificationPlanned = false;
                }
            }
            else
            {
                ResetPopupNotification();
            }
        }

        /// <summary>
        /// Called only from the nested balance updater, which decides when handlers run.
        /// </summary>
        private void FireChallengeStateChanged(ChallengeState state)
        {
            ChallengeStateChanged(state);
        }

        public bool ConfigValid
        {
            get { return Config != null && GetConfigValid(Config.Info); }
        }

        /// <summary>
        /// Valid means one to four tasks; a config with 0 or 5 tasks is treated as no challenge.
        /// </summary>
        private bool GetConfigValid(ChallengeConfigDTO info)
        {
            return info != null && info.Tasks != null && info.Tasks.Count > 0
                && info.Tasks.Count <= 4;
        }

        public Challenge Config
        {
            get { return _config; }
        }

        /// <summary>
        /// Rereads challenges.updateRate (seconds, default 15) into RefreshInterval. It stores the
        /// config only if it passes GetConfigValid, raises a state event without completion flags,
        /// and updates the treasure box. Init(null) is how the challenge is cleared.
        /// </summary>
        public void Init(ChallengeConfigDTO config)
        {
            RefreshInterval = _clientProperties.Get<int>("challenges.updateRate", 15);
            _config = config != null && GetConfigValid(config) ? new Challenge(config, DateTime.Now) : null;
            OnChallengeStateChanged(false, false, false);

            _treasureBox.Update(Config);

            if (IsConfigValid && EndingPushEnabled &&
                _clientProperties.Get<bool>("challenges.beforeEnd.enabled", true))
            {
                if (!Config.Info.Rewarded)
                {
                    var beforeEndMinutes = BeforeEndNotificationInterval;
                    var delay = (Config.GetEndTime() - DateTime.Now).Subtract(TimeSpan.FromMinutes(beforeEndMinutes));
                    if (delay.TotalMilliseconds > 0 && Config.Tasks.Any(t => t.Value.CurrentNumberDouble >= t.Value.TotalNumberDouble))
                    {
                    }
                }
            }
        }

        /// <summary>
        /// NotifyChallengeBeforeEnd reads the same property and default directly.
        /// </summary>
        private int BeforeEndNotificationInterval
        {
            get { return _clientProperties.Get<int>("challenges.beforeEnd.minutes", 10); }
        }

        private bool EndingPushEnabled
        {
            get { return _clientProperties.Get<bool>("challenges.beforeEnd.localPush.enabled", true); }
        }

        private string EndingLocalPushTitle
        {
            get { return _clientProperties.Get<string>("challenges.beforeEnd.localPush.title", EndingPushTitle); }
        }

        private string EndingLocalPushMessage
        {
            get { return _clientProperties.Get<string>("challenges.beforeEnd.localPush.message", EndingPushMessage); }
        }

        private string EndingLocalPushType
        {
            get { return _clientProperties.Get<string>("challenges.beforeEnd.localPush.type", EndingPushType); }
        }

        private string EndingLocalPushSound
        {
            get { return _clientProperties.Get<string>("challenges.beforeEnd.localPush.sound", EndingPushSound); }
        }

        private bool UnrewardedPushEnabled
        {
            get { return _clientProperties.Get<bool>("challenges.completionNotifiers.push", true); }
        }

        private string UnrewardedLocalPushTitle
        {
            get { return _clientProperties.Get<string>("challenges.completionNotifiers.localPush.title", UnrewardedPushTitle); }
        }

        private string UnrewardedLocalPushMessage
        {
            get { return _clientProperties.Get<string>("challenges.completionNotifiers.localPush.message", UnrewardedPushMessage); }
        }

        private string UnrewardedLocalPushType
        {
            get { return _clientProperties.Get<string>("challenges.completionNotifiers.localPush.type", UnrewardedPushType); }
        }

        private int UnrewardedLocalPushInterval
        {
            get { return _clientProperties.Get<int>("challenges.completionNotifiers.localPush.interval", UnrewardedPushInterval); }
        }

        private string UnrewardedLocalPushSound
        {
            get { return _clientProperties.Get<string>("challenges.completionNotifiers.localPush.sound", UnrewardedPushSound); }
        }

        /// <summary>
        /// A high-roller challenge counts only on machines the lobby arena holder reports as high
        /// roller. Any other valid challenge applies to every machine.
        /// </summary>
        public bool IsChallengeAvailableForMachine(string machineId)
        {
            if (!FeatureEnabled)
            {
                return false;
            }

            if (!IsConfigValid)
            {
                return false;
            }

            if (Config?.Info?.IsHighRollerRoom == true)
            {
                return _lobbyArenaHolder.IsHighRollerGame(machineId);
            }

            return true;
        }

        /// <summary>
        /// Seconds between regular progress polls; set on every Init.
        /// </summary>
        public int RefreshInterval { get; private set; }

        /// <summary>
        /// Pausing stops the timer without unhooking it, so OnPauseCancelled or OnAppResume can
        /// start the same timer again.
        /// </summary>
        public void OnPaused()
        {
            lock (_timerLock)
            {
                _gameTimer?.Stop();
            }
        }

        /// <summary>
        /// Runs one tick right away so state is current after a pause, then restarts the timer. The
        /// tick's usual guards still apply.
        /// </summary>
        public async Task OnAppResume()
        {
            await TimerElapsed().ConfigureAwait(false);

            OnPauseCancelled();
        }

        public void OnPauseCancelled()
        {
            lock (_timerLock)
            {
                _gameTimer?.Start();
            }
        }

        /// <summary>
        /// Undoes every registration made in the constructor, then stops and unhooks the timer.
        /// </summary>
        public void Dispose()
        {
            _appResumeWatcher.UnregisterListener(this);
            _userInfoHolder.UserChanged -= OnUserChanged;
            _slotApiWatcher.UnregisterListener(_slotListener);
            _requestWatcher.UnregisterListener(_lobbyListener);
            _balanceUpdaterRegistrator.Unregister(_challengeStateUpdater);
            StopTimer();
        }
    }
}
