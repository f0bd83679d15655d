/*
 * Holds the client-side dice state from the server and keeps it current. Refresh, Dice,
 * CollectRoundReward and StartNextCycle call the icedice API and store the returned state. Spin
 * results reported by the nested slot listener patch progress fields in place through
 * ProcessProgress. Remaining feature and booster times are derived from the server's millisecond
 * durations counted from UpdateTime, and a shared lock keeps the states and update times
 * consistent for those readers. One timer retries Refresh while enabled but without state; another
 * watches for the feature running out and raises EndFeature.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Icedice;
using Solrivex.Network.Api.Icedice.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Newtonsoft.Json;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.Services
{
    // ReSharper disable once UnusedMember.Global, Use from client
    public class DiceManager : IDiceManager, IRefreshService, IDisposable
    {
        #region Classes

        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly Common.DownloadableResources.IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _updateTimer;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly Common.DownloadableResources.IFeaturePatchManager _featurePatchManager;
        private readonly IcediceApiService _apiService;
        private readonly DiceSlotListener _slotListener;
        
        /// <summary>
        /// Guards State, PreviousState, UpdateTime and PreviousUpdateTime together. C# locks are
        /// re-entrant, so UpdateState can read TimeToBoosterEnd while already holding this lock.
        /// </summary>
        private readonly object _updateTimeLocker = new object();
        private int _currentDiceRequest;

        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceManager>();
        private readonly bool _useFakeData = false;
        #endregion
        
        /// <summary>
        /// The time the previous state was stored, paired with PreviousState for
        /// PreviousTimeToBoosterEnd.
        /// </summary>
        public DateTime PreviousUpdateTime { get; private set; }
        /// <summary>
        /// Local clock time when State was last stored or patched; the durations in State count
        /// down from here.
        /// </summary>
        public DateTime UpdateTime { get; private set; }


        public bool ResourceBundleShouldBeDownloaded
        {
            get
            {
                var propName = Common.DownloadableResources.WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("Dice");
                return _clientProperties.Get(propName, false);
            }
        }
        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("Dice");
        /// <summary>
        /// Having no patch counts as ready; when a patch exists, it must be ready.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("Dice") || _featurePatchManager.IsPatchReady("Dice");
        /// <summary>
        /// Raised by Refresh after storing a fetched state, and by Refresh or StartNextCycle when
        /// they clear a held state. Other updates do not raise it.
        /// </summary>
        public event Action ProgressUpdate;
        public event Action EndFeature;
        public event Action<DiceReceivedArgs> ProgressReceived;

        public DiceManager(
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            Common.DownloadableResources.IDownloadableResourceManager downloadableResourceManager,
            AppPauseResumeAwareTimer updateTimer,
            AppPauseResumeAwareTimer endPromotionTimer,
            ISlotApiWatcher slotApiWatcher,
            Common.DownloadableResources.IFeaturePatchManager featurePatchManager,
            IcediceApiService apiService)
        {
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _slotApiWatcher = slotApiWatcher;
            _featurePatchManager = featurePatchManager;
            _apiService = apiService;

            _updateTimer = updateTimer;
            // Registered with OnUpdateTimerElapsedAsync, which refreshes only while enabled and no
            // state is held.
            _updateTimer.Setup(60000f, 60000f, OnUpdateTimerElapsedAsync, true);

            _endPromotionTimer = endPromotionTimer;
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, true);
            
            // Registered here and unregistered in Dispose, so spin results reach ProcessProgress
            // for the manager's lifetime.
            _slotListener = new DiceSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }


        #region Configuration
        
        /// <inheritdoc />
        public int MaxServerTimeWithoutSpinner => _clientProperties.Get("features.dice.maxServerTimeWithoutSpinner.ms", 2000);

        /// <inheritdoc />
        public int TimeBeforeBlinkingMinutes => _clientProperties.Get("features.dice.timeBeforeBlinking.minutes", 60);

        /// <inheritdoc />
        public int MainPopupTooltipDurationMilliseconds => _clientProperties.Get("features.dice.mainPopupTooltipDuration.ms", 3000);

        /// <inheritdoc />
        public int DurationAppearingPopupBeforeAutoCloseMilliseconds => _clientProperties.Get("features.dice.durationAppearingPopupBeforeAutoClose.ms", 8000);
        
        /// <inheritdoc />
        public bool ShowTimer => _clientProperties.Get("features.dice.showTimer", true);

        /// <inheritdoc />
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;

        /// <summary>
        /// The raw flag. Enabled also needs the resource bundle ready or marked for download, and
        /// the patch ready if one exists.
        /// </summary>
        public bool FeatureCheckerEnabled => _clientProperties.Get("features.dice.enabled", false);

        /// <inheritdoc />
        public bool IsFeatureAvailable => Enabled && State != null && TimeToEnd.TotalMilliseconds > 0;

        public IceDiceStateDTO PreviousState { get; private set; }
        /// <summary>
        /// Replaced by UpdateState, but ProcessProgress and UpdateQB write into the same object, so
        /// holders of the reference see those changes.
        /// </summary>
        public IceDiceStateDTO State { get; private set; }
        /// <summary>
        /// True after an update where booster time appears while there was no state or the old
        /// booster had run out. Cleared when the state is cleared, and callers can also write it.
        /// </summary>
        public bool HasNewBooster { get; set; }
        
        /// <inheritdoc />
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    var localState = State;
                    if (localState == null || localState.TimeToEnd.GetValueOrDefault() <= 0)
                        return TimeSpan.Zero;
                    // Example: if State arrived 30 seconds ago with TimeToEnd 90000, this gives 60
                    // seconds. It turns negative once that time passes. A missing or non-positive
                    // server value gives zero.
                    return UpdateTime.AddMilliseconds(localState.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
                }
            }
        }

        /// <inheritdoc />
        public TimeSpan PreviousTimeToBoosterEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    var localState = PreviousState;
                    if (localState == null || localState.TimeToBoosterEnd.GetValueOrDefault() <= 0)
                        return TimeSpan.Zero;
                    // The same calculation, using PreviousState and PreviousUpdateTime.
                    return PreviousUpdateTime.AddMilliseconds(localState.TimeToBoosterEnd.GetValueOrDefault()) - DateTime.Now;
                }
            }
        }

        /// <inheritdoc />
        public TimeSpan TimeToBoosterEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    var localState = State;
                    if (localState == null || localState.TimeToBoosterEnd.GetValueOrDefault() <= 0)
                        return TimeSpan.Zero;
                    return UpdateTime.AddMilliseconds(localState.TimeToBoosterEnd.GetValueOrDefault()) - DateTime.Now;
                }
            }
        }

        private async Task OnUpdateTimerElapsedAsync()
        {
            // Once a state is held, this callback does nothing.
            if (!Enabled || State != null)
                return;
            await Refresh().ConfigureAwait(false);
        }
        
        #endregion

        #region UpdateState

        /// <inheritdoc />
        public async Task Refresh()
        {
            if (!Enabled)
            {
                // When disabled, a held state is cleared and listeners are told; with no state
                // held, nothing happens.
                if (State != null)
                {
                    UpdateState(null);
                    ProgressUpdate?.Invoke();
                }

                return;
            }

            // On any caught exception State stays as it was. NoInternetException is dropped
            // silently, and the others are logged.
            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                var response = await _apiService.GetCurrentState(request).ConfigureAwait(false);
                UpdateState(response);
                ProgressUpdate?.Invoke();
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on $Refresh DiceManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on Refresh DiceManager", e);
            }
        }

        /// <inheritdoc />
        public async Task<IceDiceRewardDTO> Dice()
        {
            if (!Enabled)
            {
                // Clearing here raises no ProgressUpdate, unlike Refresh.
                if (State != null)
                    UpdateState(null);
                return null;
            }

            IceDiceRewardDTO personalReward = null;
            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                personalReward = await _apiService.Dice(request).ConfigureAwait(false);
                // A reward without a State clears the held state.
                UpdateState(personalReward?.State);                
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on $Dice DiceManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on Dice DiceManager", e);
            }
            // Null when disabled, on any caught failure, or when the server returns none.
            return personalReward;
        }

        /// <inheritdoc />
        public async Task<IceDiceRewardDTO> CollectRoundReward()
        {
            // Follows the same pattern as Dice: null when disabled or failing, otherwise the
            // reward's state is stored.
            if (!Enabled)
            {
                if (State != null)
                    UpdateState(null);
                return null;
            }

            IceDiceRewardDTO personalReward = null;
            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                personalReward = await _apiService.CollectRoundReward(request).ConfigureAwait(false);
                UpdateState(personalReward?.State);
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on $CollectRoundReward DiceManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on CollectRoundReward DiceManager", e);
            }
            return personalReward;
        }

        /// <inheritdoc />
        public async Task StartNextCycle()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    UpdateState(null);
                    ProgressUpdate?.Invoke();
                }

                return;
            }

            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                var response = await _apiService.StartNextCycle(request).ConfigureAwait(false);
                // Stores the new cycle's state without raising ProgressUpdate.
                UpdateState(response);
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on $StartNextCycle $DiceManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on $StartNextCycle $DiceManager", e);
            }
        }

        /// <inheritdoc />
        public async Task UpdateQB()
        {
            if (!Enabled)
                return;
            if (State == null)
                return;
            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                var response = await _apiService.GetCurrentState(request).ConfigureAwait(false);
                // Only the qualifying bet total is copied into the held State. Other fields and
                // UpdateTime stay, so the timers are unaffected, and the write happens outside the
                // lock.
                State.TotalQualifyBet = response.TotalQualifyBet;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on UpdateQB DiceManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on UpdateQB DiceManager", e);
            }
        }

        /// <inheritdoc />
        public void ProcessProgress(IceDiceProgressResponse progress)
        {
            // The args are filled from the state before the patch, so listeners get old and new
            // values side by side.
            var localState = State;
            if (localState == null)
                return;
            var args = new DiceReceivedArgs()
            {
                PreviousProgress = localState.NextDiceProgress.GetValueOrDefault(),
                PreviousGoal = localState.NextDiceGoal.GetValueOrDefault(),
                PreviousDices = localState.DiceAttempts.GetValueOrDefault(),
                CurrentProgress = progress.NextDiceProgress ?? 0,
                CurrentGoal = progress.NextDiceGoal.GetValueOrDefault(),
                CurrentDices = progress.DiceAttempts.GetValueOrDefault(),
                IsBooster = progress.TimeToBoosterEnd.GetValueOrDefault() > 0
            };

            lock (_updateTimeLocker) // We have to renew all states before we get the event
            {
                // Resetting UpdateTime makes the patched durations count from now. PreviousState
                // is not touched here.
                UpdateTime = DateTime.Now;
                State.DiceAttempts = progress.DiceAttempts;
                State.NextDiceProgress = progress.NextDiceProgress;
                State.NextDiceGoal = progress.NextDiceGoal;
                State.TimeToBoosterEnd = progress.TimeToBoosterEnd;
                State.TimeToEnd = progress.TimeToEnd;
            }
            
            
            // optimization: don't show popup if nothing changed
            var epsilon = 0.00001;
            // Example: 2 dice with progress 40 of 100 both before and after gives no event, while
            // progress 45 raises ProgressReceived. A booster change alone does not raise it.
            if (args.PreviousDices == args.CurrentDices
            && Math.Abs(args.PreviousProgress-args.CurrentProgress)<epsilon
            && Math.Abs(args.PreviousGoal-args.CurrentGoal)<epsilon)
            {
                return;
            }
            
            ProgressReceived?.Invoke(args);
        }

        public void ResetPreviousStateToCurrentState()
        {
            // After this, PreviousTimeToBoosterEnd matches TimeToBoosterEnd until the next
            // UpdateState.
            lock (_updateTimeLocker)
            {
                PreviousState = State;
                PreviousUpdateTime = UpdateTime;
            }
        }
        #endregion

        #region Listeners
        
        /// <summary>
        /// Stops itself before refreshing, so EndFeature fires at most once. If the refresh brings
        /// more time, the feature stays and this timer is started again.
        /// </summary>
        private async Task EndPromotionTimerOnElapsedAsync()
        {
            // Only ServerException and NoInternetException are caught here; Refresh handles its
            // own failures.
            try
            {
                var state = State;
                // ReSharper disable once MergeIntoLogicalPattern
                if (state == null || state.TimeToEnd == null || TimeToEnd.TotalSeconds > 0)
                    return;
            
                _endPromotionTimer.Stop();
                await Refresh().ConfigureAwait(false);
                if (TimeToEnd.TotalSeconds > 0)
                {
                    _endPromotionTimer.Start();
                    return;
                }
                EndFeature?.Invoke();
            }
            catch (ServerException)
            { }
            catch (NoInternetException)
            { }
        }
        #endregion
        
        #region UnregisterHandlers

        public void Dispose()
        {
            // Stops both timers and detaches from spin results. Event subscribers stay attached.
            _updateTimer?.Stop();
            _endPromotionTimer?.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        #endregion

        #region RefreshState
        
        /// <summary>
        /// Set CurrentState and PreviousState
        /// Update time
        /// If current state is completed, receiving a new booster starts a new cycle.
        /// </summary>
        /// <param name="newState"></param>
        private void UpdateState(IceDiceStateDTO newState)
        {
            // Clearing skips the lock and leaves PreviousState and both update times as they were.
            if (newState == null)
            {
                HasNewBooster = false;
                State = null;
                return;
            }

            lock (_updateTimeLocker)
            {
                PreviousUpdateTime = UpdateTime;
                PreviousState = State;
                // Read before State and UpdateTime are swapped, so it uses the old durations
                // against the old UpdateTime.
                var previousTimeToBoosterEnd = TimeToBoosterEnd;  
                UpdateTime = DateTime.Now;
                var previousStateIsNull = State == null;
                State = newState;
                // Read after the swap, so it measures the new state from the new UpdateTime.
                var newTimeToBoosterEnd = TimeToBoosterEnd;
                
                // Example: the old booster had ended (zero) and the new state has 5000 ms left,
                // which gives true. If the old booster still had time, the result is false.
                HasNewBooster = (newTimeToBoosterEnd > TimeSpan.Zero)
                    && (previousStateIsNull || previousTimeToBoosterEnd <= TimeSpan.Zero);
            }
        }

        #endregion
        
        #region Nested

        /// <summary>
        /// Forwards progress from regular, tutorial and modular spin results to ProcessProgress
        /// whenever a result carries it.
        /// </summary>
        private class DiceSlotListener : SlotsApiListenerBase
        {
            private readonly DiceManager _featureManager;

            public DiceSlotListener(DiceManager featureManager)
            {
                _featureManager = featureManager;
            }
            
            /// <inheritdoc />
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.IceDiceProgress != null)
                {
                    _featureManager.ProcessProgress(result.IceDiceProgress);
                }
                // Returns a completed task directly, while the tutorial and modular handlers
                // return the base implementations' tasks.
                return Task.FromResult(true);
            }

            /// <inheritdoc />
            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.IceDiceProgress != null)
                {
                    _featureManager.ProcessProgress(result.IceDiceProgress);
                }
                return base.OnTutorialSpin(request, result);
            }

            /// <inheritdoc />
            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (result.IceDiceProgress != null)
                {
                    _featureManager.ProcessProgress(result.IceDiceProgress);
                }
                return base.OnModularSpin(request, result);
            }
        }
        #endregion
    }

    /// <summary>
    /// Payload for ProgressReceived: progress, goal and dice count before and after a spin patch,
    /// and whether the new data has booster time running.
    /// </summary>
    public class DiceReceivedArgs
    {
        
        public double PreviousProgress { get; set; }
        public double PreviousGoal { get; set; }
        public int PreviousDices { get; set; }
        public double CurrentProgress { get; set; }
        public double CurrentGoal { get; set; }
        public int CurrentDices { get; set; }
        public bool IsBooster { get; set; }
    }

}
