/*
 * Keeps a client-side copy of the RubyRush feature state in step with the server and raises events
 * when it changes. Refresh, CollectReward and StartNextCycle each store the server state together
 * with the local time it arrived. TimeToEnd and TimeToMissionsReset then turn the server's
 * millisecond offsets into live countdowns. A timer set up in the constructor keeps calling
 * OnTimerElapsed, which ends the feature or refetches once missions reset, and a bundle-ready
 * handler triggers a refresh. A nested slot listener feeds spin and pick progress into State and
 * LastProgress; StartSpin clears that progress and EndSpin publishes it through ProgressReceived.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.RubyRush;
using Solrivex.Network.Api.RubyRush.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
    public class RubyRushManager : IRubyRushManager, IDisposable
    {
        private readonly RubyRushApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Holds the listener instance so Dispose can unregister the same object that the
        /// constructor registered.
        /// </summary>
        private RubyRushSlotListener _slotListener;
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<RubyRushManager>();

        /// <summary>
        /// Each event starts with an empty handler, so the class raises it without a null check
        /// even when nobody has subscribed.
        /// </summary>
        public event Action ProgressUpdate = () => { };
        public event Action EndFeature = () => { };
        public event Action<RubyRushProgress> ProgressReceived = a => { };

        /// <summary>
        /// Local clock time at which State was last replaced by a server response; every countdown
        /// below is measured from it.
        /// </summary>
        public DateTime UpdateTime { get; private set; }
        /// <summary>
        /// Guards State and UpdateTime as a pair, so a countdown never combines a new State with
        /// the time of an older response.
        /// </summary>
        private readonly object _updateTimeLocker = new object();

        public RubyRushManager(RubyRushApiService apiService,
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager,
            AppPauseResumeAwareTimer endPromotionTimer,
            IFlowCoordinator flowCoordinator,
            ISlotApiWatcher slotApiWatcher,
            IAuthorizationHolder authorizationHolder
        )
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _endPromotionTimer = endPromotionTimer;
            _flowCoordinator = flowCoordinator;
            _slotApiWatcher = slotApiWatcher;
            _authorizationHolder = authorizationHolder;

            _downloadableResourceManager.BundleReady += OnBundleReady;
            _endPromotionTimer = endPromotionTimer;
            _endPromotionTimer.Setup(1000, 1000, OnTimerElapsed);
            // The listener keeps a reference to this manager so its callbacks can reach the
            // private ProcessProgress.
            _slotListener = new RubyRushSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        /// <summary>
        /// The end-of-feature check runs first, and the mission refresh is considered only if the
        /// feature has not ended. Network and server exceptions are swallowed, so a failed tick has
        /// no effect and the next tick tries again.
        /// </summary>
        private async Task OnTimerElapsed()
        {
            try
            {
                if (await TryToEndFeature()) return;
                await TryToRefreshMissions().ConfigureAwait(false);
            }
            catch (ServerException)
            {
            }
            catch (NoInternetException)
            {
            }
        }

        private async Task TryToRefreshMissions()
        {
            // Reads State once, so a concurrent Refresh that replaces it cannot change the object
            // while it is being checked.
            var state = State;
            if (state == null) return;
            bool allStepsAreReached = AllStepsReached(state);
            // Refreshes only when a reset offset exists, the countdown has reached zero or below,
            // and the trail is not complete. For example, a reset offset of 5000 ms gives
            // TotalSeconds <= 0 five seconds after UpdateTime, and the state is fetched again.
            if ((state?.TimeToMissionsReset == null ||
                TimeToMissionsReset.TotalSeconds > 0) || allStepsAreReached) return;
            await Refresh().ConfigureAwait(false);
        }

        private async Task<bool> TryToEndFeature()
        {
            // Proceeds only when TimeToEnd is present and the countdown is not positive; a server
            // offset of 0 or less yields TimeSpan.Zero and counts as ended.
            if (State?.TimeToEnd == null || TimeToEnd.TotalSeconds > 0) return false;
            // Stopping the timer first keeps later ticks from repeating the end sequence while
            // Refresh is awaited.
            _endPromotionTimer.Stop();
            // Refreshing before EndFeature lets handlers see the server's latest state, or a null
            // State if the feature is now disabled.
            await Refresh().ConfigureAwait(false);
            EndFeature();
            ShowEndPromotionPopup();
            return true;
        }
        public RubyRushProgress LastProgress { get; private set; }
        /// <summary>
        /// Copies trail progress and missions into the current State if one exists, and keeps the
        /// whole progress for EndSpin to publish. It raises no ProgressUpdate.
        /// </summary>
        private void ProcessProgress(RubyRushProgress progress)
        {
            if (State != null)
            {
                State.TrailProgress = progress.TrailProgress;
                State.Missions = progress.Missions;
            }
            LastProgress = progress;
        }


        /// <summary>
        /// This async void event handler needs no catch of its own because Refresh catches its own
        /// exceptions. It reacts only to the same bundle name that IsResourceBundleReady checks.
        /// </summary>
        private async void OnBundleReady(string bundleName)
        {
            if (bundleName == "RubyRush")
            {
                await Refresh().ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Prefers queueing the popup behind the flow that is currently running; if the coordinator
        /// does not schedule it, the flow is executed directly.
        /// </summary>
        public async Task ShowEndPromotionPopup()
        {
            FlowDescription flowDescription =
                new FlowDescription("rubyRush_end_promotion", new FlowActionDescription("rubyRush_end_promotion"));
            var scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
            if (!scheduled)
            {
                await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Returns true once trail progress reaches the goal of the last step in the list. With a
        /// last goal of 500, a progress of 500 gives true and 499 gives false; a missing progress
        /// or goal counts as 0. A null state or an empty or missing step list gives false.
        /// </summary>
        public bool AllStepsReached(RubyRushStateDTO state)
        {
            if (state == null) return false;

            StepDTO lastStep = state.Steps?.LastOrDefault();
            if (lastStep == null) return false;

            long trailProgress = state.TrailProgress.GetValueOrDefault();
            bool isLastReached = lastStep.Goal.GetValueOrDefault() <= trailProgress;
            return isLastReached;
        }
        /// <summary>
        /// Fetches the full state but copies only TotalQualifyBet into the existing State.
        /// UpdateTime and every other field stay as they were, and no event is raised.
        /// </summary>
        public async Task UpdateQB()
        {
            if (!Enabled) return;
            if (State == null) return;
            try
            {
                var response = await _apiService.GetCurrentState(new BaseRequest
                { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                State.TotalQualifyBet = response.TotalQualifyBet;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException ex)
            {
                Log.Error("Error on UpdateQB RubyRushManager", ex);
            }
            catch (Exception ex)
            {
                Log.Error("Error on UpdateQB RubyRushManager", ex);
            }
        }

        public bool ShowTimer => _clientProperties.Get("rubyRush.showTimer", true);

        public int EndingToastSecondsBeforeEnd => _clientProperties.Get("rubyRush.toasts.endingToast.secondsBeforeEnd", 600);

        /// <summary>
        /// Requires the server-side flag plus either a bundle that is already present or a property
        /// saying the bundle should be downloaded.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);

        public bool FeatureCheckerEnabled => _clientProperties.Get("features.rubyRush.enabled", false);

        public RubyRushStateDTO State { get; private set; }

        /// <summary>
        /// The countdown is UpdateTime plus the server offset, minus now. An offset of 60000
        /// received 45 s ago gives 15 s, and the value goes negative once the offset has passed.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    var state = State;
                    if (state == null || state.TimeToEnd.GetValueOrDefault() <= 0)
                        return TimeSpan.Zero;
                    return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
                }
            }
        }

        public TimeSpan TimeToMissionsReset
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    var state = State;
                    if (state == null || state.TimeToMissionsReset.GetValueOrDefault() <= 0)
                        return TimeSpan.Zero;
                    return UpdateTime.AddMilliseconds(state.TimeToMissionsReset.GetValueOrDefault()) - DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Absolute local time of the next mission reset. Unlike TimeToMissionsReset it still
        /// returns a time when the offset is zero or negative, and it returns null only when the
        /// offset is missing.
        /// </summary>
        public DateTime? MissionsResetTime
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    if (State?.TimeToMissionsReset == null)
                        return null;
                    return UpdateTime.AddMilliseconds(State.TimeToMissionsReset.GetValueOrDefault());
                }
            }
        }

        public int TutorialStepDuration => _clientProperties.Get("features.rubyRush.tutorial.stepDuration", 4000);

        /// <summary>
        /// The property key is built by WaitDownloadableResourcesOperation from the bundle name.
        /// </summary>
        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get<bool>(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("RubyRush"), false);
        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("RubyRush");

        /// <summary>
        /// Discards progress left from an earlier spin, so EndSpin publishes only what arrives
        /// during this one.
        /// </summary>
        public void StartSpin()
        {
            LastProgress = null;
        }
        public void EndSpin()
        {
            // ProgressReceived fires at most once per collected progress, because LastProgress is
            // cleared after it is raised; a second EndSpin does nothing.
            if (LastProgress == null) return;
            ProgressReceived(LastProgress);
            LastProgress = null;
        }

        public async Task Refresh()
        {
            // When the feature is disabled or there is no authorization key, State is dropped.
            // ProgressUpdate fires only if a State existed, so repeated calls do not keep
            // notifying listeners.
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return;
            }
            try
            {
                var response = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);

                // State and UpdateTime are replaced together under the lock; ProgressUpdate is
                // raised after the lock is released.
                lock (_updateTimeLocker)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                }

                ProgressUpdate();
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException ex)
            {
                Log.Error("Error on $Refresh RubyRushManager", ex);
            }
            catch (Exception ex)
            {
                Log.Error("Error on Refresh RubyRushManager", ex);
            }
        }

        /// <summary>
        /// Sends idx as Idx and adopts the State embedded in the response. It returns the full
        /// response, or null when the feature is disabled or the call fails.
        /// </summary>
        public async Task<RubyRushRewardDTO> CollectReward(int idx)
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return null;
            }
            try
            {
                var response = await _apiService.CollectReward(new CollectRewardRequest
                { Session = _sessionHolder.SessionToken, Idx = idx })
                    .ConfigureAwait(false);

                lock (_updateTimeLocker)
                {
                    State = response.State;
                    UpdateTime = DateTime.Now;
                }

                ProgressUpdate();

                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException ex)
            {
                Log.Error("Error on CollectReward RubyRushManager", ex);
            }
            catch (Exception ex)
            {
                Log.Error("Error on CollectReward RubyRushManager", ex);
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern as Refresh, but asks the server to start the next cycle and
        /// stores the state it returns.
        /// </summary>
        public async Task StartNextCycle()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return;
            }
            try
            {
                var response = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);

                lock (_updateTimeLocker)
                {
                    UpdateTime = DateTime.Now;
                    State = response;
                }

                ProgressUpdate();
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException ex)
            {
                Log.Error("Error on $StartNextCycle $RubyRushManager", ex);
            }
            catch (Exception ex)
            {
                Log.Error("Error on $StartNextCycle $RubyRushManager", ex);
            }
        }

        /// <summary>
        /// Undoes the constructor's subscriptions: stops the timer, detaches the bundle handler and
        /// unregisters the slot listener.
        /// </summary>
        public void Dispose()
        {

            _endPromotionTimer?.Stop();
            _downloadableResourceManager.BundleReady -= OnBundleReady;
            _slotApiWatcher.UnregisterListener(_slotListener);
        }


        /// <summary>
        /// Forwards RubyRush progress that arrives with spin, modular spin, tutorial spin, bonus
        /// pick and scatter pick results into the manager.
        /// </summary>
        private class RubyRushSlotListener : SlotsApiListenerBase
        {
            private readonly RubyRushManager _featureManager;

            public RubyRushSlotListener(RubyRushManager featureManager)
            {
                _featureManager = featureManager;
            }

            public override Task OnPickBonus(BonusPickRequest request, BonusInfoResponseDTO result)
            {
                // The pick callbacks also tolerate a null result; the spin callbacks dereference
                // result directly.
                if (result?.RubyRushProgress != null)
                {
                    _featureManager.ProcessProgress(result.RubyRushProgress);
                }
                return base.OnPickBonus(request, result);
            }

            public override Task OnPickScatter(ScatterPickRequest request, BonusInfoResponseDTO result)
            {
                if (result?.RubyRushProgress != null)
                {
                    _featureManager.ProcessProgress(result.RubyRushProgress);
                }
                return base.OnPickScatter(request, result);
            }

            /// <summary>
            /// Returns a completed task without calling the base OnSpin.
            /// </summary>
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.RubyRushProgress != null)
                {
                    _featureManager.ProcessProgress(result.RubyRushProgress);
                }
                return Task.FromResult(true);
            }

            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.RubyRushProgress != null)
                {
                    _featureManager.ProcessProgress(result.RubyRushProgress);
                }
                return base.OnTutorialSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (result.RubyRushProgress != null)
                {
                    _featureManager.ProcessProgress(result.RubyRushProgress);
                }
                return base.OnModularSpin(request, result);
            }
        }
    }
}
