/*
 * Keeps the client-side state of the Spin Royale promotion in step with the server. Refresh,
 * CollectReward and UpdateQB each send the session token to the API service; the first two replace
 * State and stamp UpdateTime under one lock, so TimeToEnd can count down on the local clock. Two
 * pause-aware timers drive it: one polls for state once a minute while none is held, and one
 * checks every second whether the promotion has ended. A slot listener forwards spin progress to
 * ProcessProgress, which raises ProgressReceived. Dispose stops both timers and unregisters the
 * listener.
 */
#region

using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Spinroyal;
using Solrivex.Network.Api.Spinroyal.Dto;
using Solrivex.Network.Services;
using MetroLog;

#endregion

namespace Solrivex.FeaturePlugins.SpinRoyale.Services
{
    public class SpinRoyaleManager : ISpinRoyaleManager, IDisposable
    {
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IContextHolder _contextHolder;
        private readonly ISlotsApiListener _slotListener;
        private readonly AppPauseResumeAwareTimer _updateTimer;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly object _updateTimeLocker = new object();
        private readonly SpinroyalApiService _apiService;
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SpinRoyaleManager>();
        /// <summary>
        /// Local time at which State was last replaced; TimeToEnd counts down from it.
        /// </summary>
        public DateTime UpdateTime { get; private set; }
        /// <summary>
        /// Starts at DateTime.MinValue and is changed only by outside callers.
        /// </summary>
        public DateTime TimerShownLastTime { get; set; } = DateTime.MinValue;

        public event Action ProgressUpdate;
        public event Action EndFeature;
        public event Action<SpinRoyaleProgressEventArgs> ProgressReceived;

        public SpinRoyaleManager(ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager,
            ISlotApiWatcher slotApiWatcher,
            IContextHolder contextHolder,
            AppPauseResumeAwareTimer updateTimer,
            AppPauseResumeAwareTimer endPromotionTimer,
            SpinroyalApiService apiService)
        {
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _slotApiWatcher = slotApiWatcher;
            _contextHolder = contextHolder;
            _apiService = apiService;
            _updateTimer = updateTimer;
            // Both intervals are 60 * 1000 = 60,000 ms, so the callback runs once a minute.
            _updateTimer.Setup(60 * 1000f, 60 * 1000f, OnUpdateTimerElapsed, startImmediately: true);
            _endPromotionTimer = endPromotionTimer;
            // Checks for the promotion's end every 1,000 ms.
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, startImmediately: true);
            // The listener holds a back-reference to this manager, so spin results reach
            // ProcessProgress from construction until Dispose.
            _slotListener = new SpinRoyaleSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        private async Task OnUpdateTimerElapsed()
        {
            // Polls only while no state is held; once a state exists, this timer stops fetching.
            if (!Enabled || State != null) return;

            await Refresh().ConfigureAwait(false);
        }

        private async Task EndPromotionTimerOnElapsedAsync()
        {
            var restartTimer = false;
            try
            {
                // Returns while there is no end time or time still remains. For example, a
                // TimeToEnd of 30,000 ms lets the code below run once UpdateTime plus 30 seconds
                // has passed; a stored value of zero or less runs it at once, because the property
                // then gives TimeSpan.Zero.
                if (State?.TimeToEnd == null || TimeToEnd.TotalSeconds > 0)
                    return;

                // Stopping the timer keeps later ticks from rerunning this path while the awaits
                // are pending; restartTimer makes the finally block start it again if a call
                // throws or the promotion goes on.
                _endPromotionTimer.Stop();
                restartTimer = true;

                await Refresh().ConfigureAwait(false);
                // Compensations start even when the refresh failed, because Refresh catches its
                // own exceptions.
                await _contextHolder.RootContext
                    .StartOperation<InitCompensationsOperation>().ConfigureAwait(false);

                // Checks again after the refresh. If the server has sent a new positive TimeToEnd,
                // the feature does not end, and the timer is started again.
                if (TimeToEnd.TotalSeconds <= 0)
                {
                    // The timer stays stopped once the feature has ended, and EndFeature fires
                    // only on this path.
                    restartTimer = false;
                    EndFeature?.Invoke();
                }
            }
            catch (ServerException)
            { }
            catch (NoInternetException)
            { }
            finally
            {
                if (restartTimer)
                    _endPromotionTimer.Start();
            }
        }

        /// <summary>
        /// Needs the flag plus either a ready bundle or a property saying the bundle should be
        /// downloaded, so a bundle that is still downloading counts as enabled.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);

        public bool FeatureCheckerEnabled => _clientProperties.Get("features.spin_royale.enabled", false);

        public bool ResourceBundleShouldBeDownloaded
        {
            get
            {
                var property =
                    WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("SpinRoyale");
                return _clientProperties.Get<bool>(property, false);
            }
        }

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("SpinRoyale");
        /// <summary>
        /// Durations come from client properties, in milliseconds, with defaults of 10,000, 5,000,
        /// 3,000 and 2,000 below when a property is unset.
        /// </summary>
        public int TimerCoinsDurationMilliseconds => _clientProperties.Get("spin_royale.timerCoinsDuration.ms", 10000);
        public int TimerDurationMilliseconds => _clientProperties.Get("spin_royale.timerDuration.ms", 5000);
        public int TooltipDurationMilliseconds => _clientProperties.Get("spin_royale.tooltipDuration.ms", 3000);
        public int MaxServerTimeWithoutSpinnerMilliseconds => _clientProperties.Get("features.spin_royale.maxServerTimeWithoutSpinner.ms", 2000);
        public SpinRoyalDto State { get; private set; }

        public TimeSpan TimeToEnd
        {
            get
            {
                // Sharing the lock with the writers keeps State and UpdateTime paired, so an old
                // stamp is never mixed with a new state.
                lock (_updateTimeLocker)
                {
                    var currentState = State;

                    if (currentState?.TimeToEnd is long timeToEnd && timeToEnd > 0)
                    {
                        // Example: 90,000 ms from the server with 60 seconds elapsed since
                        // UpdateTime leaves 30 seconds; after the end the result goes negative.
                        return UpdateTime.AddMilliseconds(timeToEnd) - DateTime.Now;
                    }

                    return TimeSpan.Zero;
                }
            }
        }

        public async Task Refresh()
        {
            // When the feature is disabled, State is cleared and listeners are told, but only if
            // there was state to clear.
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate?.Invoke();
                }

                return;
            }

            // On any failure State and UpdateTime keep their old values; lost connectivity is
            // dropped without logging, while other errors are logged.
            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };

                var response = await _apiService.GetCurrentState(request).ConfigureAwait(false);

                lock (_updateTimeLocker)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                }

                // Raised after every successful fetch, even if the state has not changed.
                ProgressUpdate?.Invoke();
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on $Refresh SpinRoyaleManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on Refresh SpinRoyaleManager", e);
            }
        }

        public void ProcessProgress(SpinRoyalProgressDto
            progress)
        {
            // State is read once into a local so that a concurrent replacement cannot split this
            // update; progress that arrives before any state exists is dropped.
            var state = State;
            if (state == null)
                return;

            // Missing values count as 0; for example, no previous progress, 40 now and a goal of
            // 100 give 0, 40 and 100.
            var eventArgs = new SpinRoyaleProgressEventArgs
            {
                PreviousProgress = state.Progress ?? 0,
                CurrentProgress = progress.Progress ?? 0,
                Goal = state.TotalGoal ?? 0
            };

            // Updates the held state in place; a null progress stays null here, not 0.
            state.Progress = progress.Progress;

            ProgressReceived?.Invoke(eventArgs);
        }

        public async Task<SpinRoyalCollectedRewardDto> CollectReward()
        {
            // Unlike Refresh, clearing State here raises no ProgressUpdate.
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                }

                return null;
            }

            // Stays null after any caught failure, so callers get null both when the feature is
            // disabled and when the request fails.
            SpinRoyalCollectedRewardDto response = null;

            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };

                response = await _apiService.CollectReward(request).ConfigureAwait(false);

                lock (_updateTimeLocker)
                {
                    // A response without a state clears State.
                    State = response?.State;
                    UpdateTime = DateTime.Now;
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on $CollectReward SpinRoyaleManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on CollectReward SpinRoyaleManager", e);
            }

            return response;
        }

        public async Task UpdateQB()
        {
            // Needs an existing state. Only TotalQualifyBet is copied from the fresh response;
            // UpdateTime and the other fields are left as they were, and no event is raised.
            if (!Enabled) return;
            if (State == null)
                return;

            try
            {
                var request = new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };

                var response = await _apiService.GetCurrentState(request).ConfigureAwait(false);
                State.TotalQualifyBet = response.TotalQualifyBet;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on UpdateQB SpinRoyaleManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on UpdateQB SpinRoyaleManager", e);
            }
        }

        public void Dispose()
        {
            _updateTimer?.Stop();
            _endPromotionTimer?.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }
    }

    /// <summary>
    /// Passed with ProgressReceived: the progress before and after one spin and the goal, with 0
    /// for any missing value.
    /// </summary>
    public class SpinRoyaleProgressEventArgs
    {
        public double PreviousProgress { get; set; }
        public double CurrentProgress { get; set; }
        public double Goal { get; set; }
    }
}
