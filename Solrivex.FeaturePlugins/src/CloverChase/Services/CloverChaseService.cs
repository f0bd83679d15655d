/*
 * Tracks a player's state in a timed, multi-round challenge campaign and keeps it current from
 * three sources: explicit server calls (Refresh, StartCloverChase, StartNextRound,
 * RewardCloverChase), progress carried in spin results via the nested slot listener, and two
 * timers. Every update funnels through UpdateState, which merges fields into a fresh state object
 * under a lock, stamps UpdateTime and raises CloverChaseChanged. The start timer polls for a
 * campaign while no state is held, and the end timer watches the remaining time and, when it runs
 * out, either starts the next campaign or announces the end. Reset clears the state and stops both
 * timers; it runs after a failed initialisation, on relogin, and when Refresh finds the feature
 * off or no authorization key.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LuckyCloverChase;
using Solrivex.Network.Api.LuckyCloverChase.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.CloverChase.Services
{
    public class CloverChaseService : ICloverChaseService, IReloginListener, IDisposable
    {
        private readonly IClientProperties _clientProperties;

        private readonly LuckyCloverChaseApiService _challengeCampaignApi;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAppState _appState;
        private readonly AppPauseResumeAwareTimer _startPromotionTimer;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly IReloginNotificationService _reloginNotificationService;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IAuthorizationHolder _authorizationHolder;

        /// <summary>
        /// Merged snapshot of the campaign, replaced as a whole by UpdateState and read through
        /// State under _syncLock; Refresh also sets three extra fields on it after a merge.
        /// </summary>
        private LuckyCloverChaseConfigAndStateResponse _state;

        private readonly CloverChaseSlotListener _listener;

        /// <summary>
        /// Read from client properties on each access, defaulting to 8000 ms.
        /// </summary>
        public int DurationAppearingPopupBeforeAutoCloseInMs => _clientProperties.Get("features.luckyCloverChase.durationAppearingPopupBeforeAutoClose.ms", 8000);
        public string CompletedGameId { get; set; }

        public event Action NeedShowEndPromotion = () => { };
        public event Action CloverChaseChanged = () => { };

        /// <summary>
        /// Shared by both timer handlers, so while one handler is awaiting a refresh, ticks of
        /// either handler return immediately instead of overlapping.
        /// </summary>
        private bool _executing = false;
        private readonly object _syncLock = new object();

        public CloverChaseService(IClientProperties clientProperties, LuckyCloverChaseApiService challengeCampaignApi,
            ISessionHolder sessionHolder, ISlotApiWatcher slotApiWatcher, IUserInfoHolder userInfoHolder,
            IFlowCoordinator flowCoordinator,
            IAppState appState, AppPauseResumeAwareTimer startPromotionTimer, AppPauseResumeAwareTimer endPromotionTimer,
            IReloginNotificationService reloginNotificationService,
            IDownloadableResourceManager downloadableResourceManager, IAuthorizationHolder authorizationHolder)
        {
            _clientProperties = clientProperties;

            _challengeCampaignApi = challengeCampaignApi;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _appState = appState;
            _startPromotionTimer = startPromotionTimer;
            // Both handlers are registered here but neither timer is started; only UpdateState
            // starts them, depending on the progress it receives.
            _startPromotionTimer.Setup(10000, 10000,
                StartPromotionTimerOnElapsedAsync);
            _endPromotionTimer = endPromotionTimer;
            _reloginNotificationService = reloginNotificationService;
            _downloadableResourceManager = downloadableResourceManager;
            _authorizationHolder = authorizationHolder;
            _endPromotionTimer.Setup(1000, 1000,
                EndPromotionTimerOnElapsedAsync);

            // Subscribes to spin results, relogin events and bundle arrivals; Dispose undoes all
            // three subscriptions.
            _listener = new CloverChaseSlotListener(this);
            _slotApiWatcher.RegisterListener(_listener);
            _reloginNotificationService.RegisterListener(this);
            _downloadableResourceManager.BundleReady += OnBundleReady;
        }

        private async Task StartPromotionTimerOnElapsedAsync()
        {
            if (_executing)
            {
                return;
            }

            try
            {
                _executing = true;

                var unused = UpdateTime;
                // Polls only when no campaign is held and the last update is more than 30 s old;
                // after Reset, UpdateTime is DateTime.MinValue, so the first tick refreshes at
                // once.
                if (State == null && DateTime.Now > UpdateTime.AddSeconds(30))
                {
                    await Refresh().ConfigureAwait(false);
                }
            }
            catch (ServerException)
            {
                // ignore server exception in timer method and just wait next try
            }
            catch (NoInternetException)
            {
                // ignore NoInternet exception in timer method and just wait next try
            }
            finally
            {
                _executing = false;
            }
        }

        private async Task EndPromotionTimerOnElapsedAsync()
        {
            if (_executing)
            {
                return;
            }

            try
            {
                _executing = true;

                // Acts only once the locally computed remaining time reaches zero; TimeToEnd
                // counts down from UpdateTime, so no server call is made until then.
                if (this.State?.TimeToEnd != null && this.TimeToEnd.TotalSeconds <= 0)
                {
                    // Captured before Refresh replaces the state, because the end popup is wanted
                    // only if the finished campaign's goal was missed, e.g. goal 500 with progress
                    // 320.
                    var isEndPromotionNeeded = _state != null && _state.RoundGoal > _state.RoundProgress;
                    await Refresh().ConfigureAwait(false);

                    // If the refresh reports time left but IsActive is false (no round number,
                    // round 0, or feature disabled), a new campaign is started, and the start
                    // timer is stopped because a campaign now exists.
                    if (this.State != null && this.State.TimeToEnd != null && this.TimeToEnd.TotalSeconds > 0 &&
                        !this.IsActive)
                    {
                        _startPromotionTimer.Stop();
                        // start next campaign automatically
                        await StartCloverChase().ConfigureAwait(false);
                    }
                    else
                    {
                        // Otherwise the campaign is over: stop watching the countdown and, if the
                        // goal was missed, announce the end.
                        _endPromotionTimer.Stop();
                        if (isEndPromotionNeeded)
                        {
                            // With a slot machine open, the end is left to subscribers of
                            // NeedShowEndPromotion; otherwise the popup flow runs directly.
                            if (_appState.ActiveMachine != null)
                            {
                                NeedShowEndPromotion();
                            }
                            else
                            {
                                await ShowEndPromotionPopup();
                            }
                        }
                    }

                    // Raised after every expiry, whichever branch ran.
                    CloverChaseChanged();
                }
            }
            catch (ServerException)
            {
                // ignore server exception in timer method and just wait next try
            }
            catch (NoInternetException)
            {
                // ignore NoInternet exception in timer method and just wait next try
            }
            finally
            {
                _executing = false;
            }
        }

        public async Task ShowEndPromotionPopup()
        {
            var popupDescription = new FlowDescription(
                "clover_chase_end_promotion",
                new FlowActionDescription("clover_chase_end_promotion")
            );
            // Queues the popup behind a flow that is already running; when it cannot be scheduled
            // that way, the flow is executed immediately.
            var scheduled = _flowCoordinator.ScheduleAfterRunningFlow(popupDescription);
            if (!scheduled)
            {
                await _flowCoordinator.ExecuteFlow(popupDescription).ConfigureAwait(false);
            }
        }

        public void Dispose()
        {
            _startPromotionTimer.Stop();
            _startPromotionTimer.Dispose();

            _endPromotionTimer.Stop();
            _endPromotionTimer.Dispose();

            _slotApiWatcher.UnregisterListener(_listener);
            _reloginNotificationService.UnregisterListener(this);
            _downloadableResourceManager.BundleReady -= OnBundleReady;
        }

        /// <summary>
        /// The feature flag alone is not enough: the resource bundle must also be ready or marked
        /// for download.
        /// </summary>
        public bool Enabled => _clientProperties.Get("features.luckyCloverChase.enabled", false) &&
                               (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);

        public bool ResourceBundleShouldBeDownloaded =>
            _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("CloverChase"), false);

        public bool IsResourceBundleReady =>
            _downloadableResourceManager.IsBundleReady("CloverChase");

        /// <summary>
        /// A null or 0 round number means the player has no round in progress.
        /// </summary>
        public bool IsActive => Enabled && _state != null && _state.RoundNumber != null && _state.RoundNumber != 0;

        public bool IsRewarded
        {
            get
            {
                if (!Enabled)
                {
                    return false;
                }
                var state = this.State;
                // A null Rewarded counts as not rewarded.
                return state != null && state.Rewarded.HasValue && state.Rewarded.Value;
            }
        }

        public async Task StartCloverChase()
        {
            var response =
                await _challengeCampaignApi.StartCampaignsChallenge(
                    new ChiliChaseStartChallengeRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
            // A null response clears the state and starts the start-timer polling, through
            // UpdateState.
            UpdateState(response);
        }

        public async Task StartNextRound()
        {
            var res = await _challengeCampaignApi
                .StartChallengeNextRound(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            // Unlike the other calls, a null result is ignored here, so the current state is kept.
            if (res != null)
            {
                UpdateState(res);
            }
        }

        public async Task<LuckyCloverChaseRoundRewardResponse> RewardCloverChase()
        {
            var response = await _challengeCampaignApi
                .CollectChallengeRoundReward(
                    new BaseRequest
                    {
                        Session = _sessionHolder.SessionToken
                    }).ConfigureAwait(false);

            UpdateState(response);

            // Pushes the returned user into the user info holder when present; the response is
            // returned to the caller either way, even if null.
            if (response?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(response?.UpdatedUser.User).ConfigureAwait(false);
            }

            return response;
        }

        public async Task Initialize()
        {
            try
            {
                await Refresh().ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Leaves no partial state or running timers behind before the exception propagates
                // to the caller.
                Reset();

                throw;
            }
        }

        public void Reset()
        {
            lock (_syncLock)
            {
                _state = null;
                this.UpdateTime = DateTime.MinValue;
                _startPromotionTimer.Stop();
                _endPromotionTimer.Stop();
            }
        }

        public async Task Refresh()
        {
            // Without the feature or an authorization key, the service holds nothing and both
            // timers stop.
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                Reset();
                return;
            }

            var response = await _challengeCampaignApi
                .GetChallengeCampaignConfigAndState(new BaseRequest { Session = _sessionHolder.SessionToken })
                .ConfigureAwait(false);

            // Time left but no round started (RoundNumber 0 or null) means the player has not
            // joined yet, so the campaign is started instead of stored, and the start timer stops.
            if (response != null && response.TimeToEnd > 0 && response.RoundNumber.GetValueOrDefault() == 0)
            {
                _startPromotionTimer.Stop();
                await StartCloverChase().ConfigureAwait(false);
            }
            else
            {
                UpdateState(response);
                // These three fields are not handled by CopyFields, so they are taken straight
                // from the response after the merge.
                if (_state != null && response != null)
                {
                    _state.Active = response.Active;
                    _state.GiftToken = response.GiftToken;
                    _state.RewardAmount = response.RewardAmount;
                }
                // Overrides the stamp set by UpdateState, so the countdown in TimeToEnd is
                // measured from this response.
                this.UpdateTime = DateTime.Now;
            }
        }

        public TimeSpan TimeToEnd
        {
            get
            {
                if (!Enabled)
                {
                    return TimeSpan.Zero;
                }

                var state = this.State;

                // The server's TimeToEnd is in milliseconds relative to UpdateTime. For example,
                // if UpdateTime was 60 s ago and TimeToEnd is 90000, the result is 30 s; once 90 s
                // have passed, the result is clamped to zero.
                if (state?.TimeToEnd > 0)
                {
                    var timeToEnd = UpdateTime.AddMilliseconds(
                            state.TimeToEnd.GetValueOrDefault()) -
                        DateTime.Now;
                    return timeToEnd.TotalSeconds > 0 ? timeToEnd : TimeSpan.Zero;
                }

                return TimeSpan.Zero;
            }
        }

        public DateTime UpdateTime { get; set; }

        public LuckyCloverChaseConfigAndStateResponse State
        {
            get
            {
                lock (_syncLock)
                {
                    return _state;
                }
            }
        }

        /// <summary>
        /// Central update path for server responses and spin progress; it takes the same lock that
        /// State uses, so readers never see a half-built state.
        /// </summary>
        private void UpdateState(ChallengeCampaignProgressDTO progress)
        {
            lock (_syncLock)
            {
                // No progress means no campaign, so polling for one resumes and the state is
                // dropped.
                if (progress == null)
                {
                    if (!_startPromotionTimer.IsRunning)
                    {
                        _startPromotionTimer.Start();
                    }

                    _state = null;
                    return;
                }

                // Checked against the time left in the incoming progress, before the new values
                // are merged.
                if (!_endPromotionTimer.IsRunning && progress.TimeToEnd > 0)
                {
                    _endPromotionTimer.Start();
                }

                // Builds a new object instead of changing _state: earlier fields are carried over
                // first, then overlaid with those the progress type supplies, so a slim spin
                // progress does not wipe fields that only the full response carries.
                var newState = new LuckyCloverChaseConfigAndStateResponse();
                if (_state != null)
                {
                    CopyFields(_state, newState);
                }

                CopyFields(progress, newState);
                _state = newState;
            }

            // Set outside the lock; TimeToEnd is measured from this moment.
            UpdateTime = DateTime.Now;

            CloverChaseChanged();
        }

        private static void CopyFields(object source, LuckyCloverChaseConfigAndStateResponse target)
        {
            // Each group of fields is copied only when the source is of the matching type, so one
            // method serves both partial progress objects and full responses.
            var response = source as ChallengeCampaignProgressDTO;
            var fullResponse = source as LuckyCloverChaseConfigAndStateResponse;
            var state = source as LuckyCloverChaseStateResponse;

            if (response != null)
            {
                target.CurrentChallengeType = response.CurrentChallengeType;
                target.RoundGoal = response.RoundGoal;
                target.RoundNumber = response.RoundNumber;
                target.RoundPrize = response.RoundPrize;
                target.TimeToEnd = response.TimeToEnd;
                target.RoundProgress = response.RoundProgress;
            }
            if (state != null)
            {
                target.Rewarded = state.Rewarded;
                target.WonByRound = state.WonByRound;
                target.Qb = state.Qb;
                target.TotalQualifyBet = state.TotalQualifyBet;
            }

            if (fullResponse != null)
            {
                target.ResourceUrl = fullResponse.ResourceUrl;
                target.RewardCompensation = fullResponse.RewardCompensation;
            }
        }

        private async void OnBundleReady(string bundleName)
        {
            // A bundle that arrives later can make Enabled true, so the state is fetched at that
            // point.
            if (bundleName == "CloverChase")
            {
                await Refresh().ConfigureAwait(false);
            }
        }


        /// <summary>
        /// Feeds the campaign progress embedded in spin results into UpdateState; each of the three
        /// spin hooks calls the base first and skips the update when the feature is off or the
        /// result has no progress.
        /// </summary>
        private class CloverChaseSlotListener : SlotsApiListenerBase
        {
            private readonly CloverChaseService _service;

            public CloverChaseSlotListener(CloverChaseService service)
            {
                _service = service;
            }

            public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnSpin(request, result).ConfigureAwait(false);

                if (_service.Enabled && result != null && result.LuckyCloverChaseProgress != null)
                {
                    _service.UpdateState(result.LuckyCloverChaseProgress);
                }
            }

            public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnTutorialSpin(request, result).ConfigureAwait(false);

                if (_service.Enabled && result != null && result.LuckyCloverChaseProgress != null)
                {
                    _service.UpdateState(result.LuckyCloverChaseProgress);
                }
            }

            public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                await base.OnModularSpin(request, result).ConfigureAwait(false);

                if (_service.Enabled && result != null && result.LuckyCloverChaseProgress != null)
                {
                    _service.UpdateState(result.LuckyCloverChaseProgress);
                }
            }
        }

        public void OnReloginStarted()
        {
            // Drops the campaign state and stops both timers while the new login is established.
            Reset();
        }

        public void OnReloginCompleted()
        {
        }
    }
}
