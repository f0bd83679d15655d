/*
 * Holds the client-side Plinko campaign state and keeps it current. Refresh fetches the state from
 * the API. A one-second timer fetches it again when the campaign ends, or at a configurable
 * interval while no state exists. Spin results reach UpdateProgress through a registered slot
 * listener. Ball drops and round rewards write server responses back into the state, and
 * subscribers are notified through InfoUpdated, EndFeature and BallsReceived.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko;
using Solrivex.Network.Api.Plinko.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.Services
{
    public class PlinkoService : IPlinkoService, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PlinkoService>();

        private readonly PlinkoApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly PlinkoSlotListener _listener;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Guards assignments to State and UpdateTime and in-place edits of Progress and Buckets;
        /// readers take a local copy of State instead of locking.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Start of the no-state refresh interval; MinValue makes the first tick without state
        /// refresh immediately.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.MinValue;

        /// <summary>
        /// Events start with empty handlers so they can be raised without null checks.
        /// </summary>
        public event Action InfoUpdated = () => { };
        public event Action EndFeature = () => { };
        public event Action<int> BallsReceived = a => { };

        public PlinkoService(
            PlinkoApiService apiService,
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager,
            ISlotApiWatcher slotApiWatcher,
            IUserInfoHolder userInfoHolder,
            AppPauseResumeAwareTimer timer,
            IFlowCoordinator flowCoordinator,
            IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _timer = timer;
            _flowCoordinator = flowCoordinator;
            _authorizationHolder = authorizationHolder;
            // The listener forwards spin progress into UpdateProgress and is unregistered in
            // Dispose.
            _listener = new PlinkoSlotListener(this);
            _slotApiWatcher.RegisterListener(_listener);
            _timer.Setup(1000, 1000, OnTimerElapsed);
        }

        /// <summary>
        /// Stops the timer and returns a disposable that restarts it. Used in a using block, this
        /// keeps ticks from firing while a refresh awaits, and the timer restarts even if the
        /// refresh throws.
        /// </summary>
        private IDisposable SuspendTimer()
        {
            _timer.Stop();
            return new DisposeAction(ResumeTimer);
        }

        private void ResumeTimer()
        {
            _timer.Start();
        }

        /// <summary>
        /// On each tick, a disabled feature clears the state. An expired campaign triggers a
        /// refresh, EndFeature and, if no state comes back, the end popup action. With no state, a
        /// refresh runs once plinko.updateInterval seconds (default 60) have passed since the last
        /// one. For example, a refresh at time T blocks the next one until after T+60 s.
        /// </summary>
        private async Task OnTimerElapsed()
        {
            if (!Enabled)
            {
                Reset();
                return;
            }

            if (State != null && TimeToEnd.TotalMilliseconds <= 0)
            {
                await Refresh().ConfigureAwait(false);
                EndFeature();
                // Stamping the time here makes the no-state check below wait a full interval
                // instead of refreshing again on the same tick.
                _lastUpdateTime = DateTime.Now;
                if (State == null)
                {
                    _flowCoordinator.StartAction("plinko.endCrmPopup");
                }
            }

            if (State == null && _lastUpdateTime.AddSeconds(_clientProperties.Get("plinko.updateInterval", 60)) < DateTime.Now)
            {
                await Refresh().ConfigureAwait(false);
                _lastUpdateTime = DateTime.Now;
            }
        }

        #region Implementation of IPlinkoService

        /// <summary>
        /// Requires the feature flag plus either a ready PlinGo bundle or a property saying that
        /// bundle should be downloaded.
        /// </summary>
        public bool Enabled => FeatureEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);

        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("PlinGo"), false);

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("PlinGo");

        public bool FeatureEnabled => _clientProperties.Get("features.plinko.enabled", false);

        public async Task Refresh()
        {
            using (SuspendTimer())
            {
                // Without the feature or an authorization key, the state is cleared instead of
                // fetched.
                if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
                {
                    Reset();
                    return;
                }

                // A missing connection is ignored, and the listed API errors are logged; in both
                // cases the previous State stays. Any other exception propagates after the timer
                // resumes.
                try
                {
                    var response = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                    // State and UpdateTime are set together so TimeToEnd counts from when this
                    // response arrived.
                    lock (_syncLock)
                    {
                        State = response;
                        UpdateTime = DateTime.Now;
                    }

                    InfoUpdated();
                }
                catch (NoInternetException)
                {
                }
                catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException || e is PlinkoMissConfigurationException)
                {
                    Log.Error("Error on refresh Plinko State", e);
                }
            }
        }

        /// <summary>
        /// Raises InfoUpdated only when there was state to clear, so repeated disabled ticks stay
        /// quiet.
        /// </summary>
        private void Reset()
        {
            if (State != null)
            {
                State = null;
                InfoUpdated();
            }
        }

        public PlinkoStateDTO State { get; private set; }
        public DateTime UpdateTime { get; private set; }

        public TimeSpan TimeToEnd
        {
            get
            {
                var state = State;
                // Remaining time is UpdateTime plus TimeToCampaignEnd milliseconds minus now. For
                // example, state fetched 10 s ago with 60000 ms gives 50 s. A null or non-positive
                // value gives zero, and an overdue campaign gives a negative span.
                return state?.TimeToCampaignEnd > 0 ? UpdateTime.AddMilliseconds(state.TimeToCampaignEnd.GetValueOrDefault()) - DateTime.Now : TimeSpan.Zero;
            }
        }

        public async Task<PlinkoDropBallDTO> DropBalls(bool autoDrop)
        {
            var response = await _apiService.Drop(new DropBallsRequest { Session = _sessionHolder.SessionToken, AllBalls = autoDrop }).ConfigureAwait(false);
            if (response == null)
            {
                return null;
            }

            lock (_syncLock)
            {
                // Progress is replaced, and each bucket index in the response is marked collected;
                // a null index maps to bucket 0 through GetValueOrDefault.
                State.Progress = response.Progress;
                if (response.BucketIndexes != null)
                {
                    foreach (var i in response.BucketIndexes.Select(i => i.GetValueOrDefault()))
                    {
                        State.Buckets[i].Collected = true;
                    }
                }
            }

            if (response?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
            }
            return response;
        }

        public bool RewardNeeded()
        {
            var state = State;
            // True only when a bucket list exists and every bucket is collected; an empty list
            // also gives true.
            return state?.Buckets != null && state.Buckets.All(bucket => bucket.Collected == true);
        }

        public async Task<PlinkoRewardRoundDTO> RewardRound()
        {
            var response = await _apiService.RewardRound(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            if (response == null)
            {
                return null;
            }

            lock (_syncLock)
            {
                // The reward response carries a full new state that replaces the old one and
                // restarts the TimeToEnd countdown.
                State = response.State;
                UpdateTime = DateTime.Now;
            }

            if (response?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
            }

            return response;
        }

        /// <summary>
        /// Copies four progress fields from the spin result. With no state yet, it refreshes
        /// instead and raises no BallsReceived. A null AddedBalls is reported as 0.
        /// </summary>
        public async Task UpdateProgress(PlinkoSpinProgressStateDTO resultPlinkoSpinProgressState)
        {
            if (!Enabled || resultPlinkoSpinProgressState == null)
            {
                return;
            }

            var state = State;
            if (state == null)
            {
                await Refresh().ConfigureAwait(false);
                return;
            }

            lock (_syncLock)
            {
                state.Progress.BallsCount = resultPlinkoSpinProgressState.BallsCount;
                state.Progress.Goal = resultPlinkoSpinProgressState.Goal;
                state.Progress.Progress = resultPlinkoSpinProgressState.Progress;
                state.Progress.CampaignStarted = resultPlinkoSpinProgressState.CampaignStarted;
            }

            BallsReceived(resultPlinkoSpinProgressState.AddedBalls.GetValueOrDefault());
        }

        public async Task<bool> AddBalls(int addedBallsCount)
        {
            if (!Enabled)
            {
                return false;
            }

            var state = State;
            if (state == null)
            {
                await Refresh().ConfigureAwait(false);
                return false;
            }

            lock (_syncLock)
            {
                // Adds to the held count; 3 balls plus 2 added gives 5.
                state.Progress.BallsCount = state.Progress.BallsCount + addedBallsCount;
            }

            BallsReceived(addedBallsCount);

            return true;
        }

        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            _slotApiWatcher.UnregisterListener(_listener);
            _timer?.Dispose();
        }

        #endregion
    }
}
