/*
 * Keeps the last tournament state from the server, the local time it arrived, and the history of
 * finished tournaments. Refresh, CollectPersonalReward and StartNextCycle store new state through
 * SetState, which stamps UpdateTime, starts the end timer while time remains, and raises
 * ProgressUpdate. Spin results reach ProcessProgress through the nested listener registered in the
 * constructor and change the held state in place. _syncLock pairs State with UpdateTime between
 * that spin path and readers of TimeToEnd. A one-second timer watches the countdown; at zero it
 * refreshes and, unless the deadline moved, raises EndFeature and runs or schedules the
 * end-promotion flow.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Tournament;
using Solrivex.Network.Api.Tournament.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.Tournaments.Services
{
    /// <summary>
    /// Holds the last tournament state from the server and when it arrived, and the history of
    /// finished tournaments. Cups also come with spin results; the promotion ends through the end
    /// action once the countdown runs out.
    /// </summary>
    public class TournamentsManager : ITournamentsManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsManager>();

        private readonly IClientProperties _clientProperties;
        private readonly TournamentApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        /// <summary>
        /// Configured in the constructor but started only by SetState once a state with remaining
        /// time arrives.
        /// </summary>
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly TournamentsSlotListener _slotListener;
        /// <summary>
        /// Guards State and UpdateTime together with the in-place changes made by ProcessProgress.
        /// </summary>
        private readonly object _syncLock = new object();

        public TournamentDto State { get; private set; }
        public GetTournamentHistoryResponse TournamentsHistory { get; private set; }

        /// <summary>
        /// Local time at which State was stored; TimeToEnd counts down from it.
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        public DateTime MainSideShownLastTime { get; set; } = DateTime.Now;

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action ProgressUpdate = () => { };
        public event Action EndFeature = () => { };
        public event Action<TournamentsCupsReceivedArgs> ProgressReceived = args => { };

        public TournamentsManager(IClientProperties clientProperties,
            TournamentApiService apiService,
            ISessionHolder sessionHolder,
            ISlotApiWatcher slotApiWatcher,
            IFlowCoordinator flowCoordinator,
            IDownloadableResourceManager downloadableResourceManager,
            AppPauseResumeAwareTimer endPromotionTimer)
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _flowCoordinator = flowCoordinator;
            _downloadableResourceManager = downloadableResourceManager;
            _endPromotionTimer = endPromotionTimer;
            // Ticks every second; each tick checks whether the countdown has reached zero.
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, false);
            _slotListener = new TournamentsSlotListener(this);
            // Registered for the manager's lifetime and unregistered in Dispose.
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        /// <summary>
        /// Only the client flag. Enabled also needs the bundle, while GetTournamentHistory checks
        /// just this flag.
        /// </summary>
        public bool FeatureCheckerEnabled => _clientProperties.Get(TournamentsConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Usable while the bundle is ready or still expected to download.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled &&
                               (_downloadableResourceManager.IsBundleReady(TournamentsConstants.DownloadableBundleName) ||
                                _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(TournamentsConstants.DownloadableBundleName), false));

        /// <summary>
        /// These settings read the client properties on every access, with the second argument as
        /// the default.
        /// </summary>
        public int MaxServerTimeWithoutSpinner => _clientProperties.Get(TournamentsConstants.ClientProperties.MaxServerTimeWithoutSpinner, 2000);
        public int MainPopupTooltipDuration => _clientProperties.Get(TournamentsConstants.ClientProperties.MainPopupTooltipDuration, 3000);
        public int TutorialStepDuration => _clientProperties.Get(TournamentsConstants.ClientProperties.Tutorial.StepDuration, 3000);
        public int MainSideDuration => _clientProperties.Get(TournamentsConstants.ClientProperties.MainSideDuration, 5000);
        public int PrimarySideDuration => _clientProperties.Get(TournamentsConstants.ClientProperties.PrimarySideDuration, 3000);
        public int TooltipDuration => _clientProperties.Get(TournamentsConstants.ClientProperties.TooltipDuration, 3000);
        public int LeadingTooltipSpinsInterval => _clientProperties.Get(TournamentsConstants.ClientProperties.LeadingTooltipSpinsInterval, 10);
        public bool ShowTimer => _clientProperties.Get(TournamentsConstants.ClientProperties.ShowTimer, true);

        /// <summary>
        /// The server's remaining milliseconds counted from UpdateTime; until the qualification
        /// end when the client property asks for it. Zero without a deadline, negative once it has
        /// passed.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_syncLock)
                {
                    var state = State;
                    // The client property picks which server countdown is used: the qualification
                    // end or the tournament end.
                    var timeToEnd = _clientProperties.Get(TournamentsConstants.ClientProperties.IsTimeToQualificationEnd, false)
                        ? state?.TimeToQualificationEnd
                        : state?.TimeToEnd;
                    // A null, zero or negative value gives zero. Example: 60000 ms received with a
                    // state stored 45 seconds ago leaves 15 seconds.
                    if (timeToEnd > 0)
                        return UpdateTime.AddMilliseconds(timeToEnd.Value) - DateTime.Now;
                    return TimeSpan.Zero;
                }
            }
        }

        private void SetState(TournamentDto state)
        {
            // State and its timestamp are written in one lock, so TimeToEnd never pairs a new
            // state with an old time.
            lock (_syncLock)
            {
                State = state;
                UpdateTime = DateTime.Now;
            }

            // A cleared state or one already past its deadline does not start the timer.
            if (state != null && TimeToEnd.TotalMilliseconds > 0)
            {
                _endPromotionTimer.StartIfNot();
            }

            // Raised for a null state too, so listeners learn the tournament is gone.
            ProgressUpdate();
        }

        public async Task Refresh()
        {
            // A disabled feature drops any stale state, telling listeners only if there was one.
            if (!Enabled)
            {
                if (State != null)
                    SetState(null);
                return;
            }

            try
            {
                // Any of the three caught failures leaves State untouched.
                var response = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                SetState(response);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on Refresh TournamentsManager", e);
            }
        }

        /// <summary>
        /// Collects every reached personal round; the state that comes with the reward replaces
        /// the held one. Null when the request fails.
        /// </summary>
        public async Task<PersonalRewardDto> CollectPersonalReward()
        {
            try
            {
                var response = await _apiService.CollectPersonalRewardWithState(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                // The held state is replaced only when the response carries one. The reward is
                // returned either way.
                if (response?.State != null)
                {
                    SetState(response.State);
                }

                return response?.Reward;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on CollectPersonalReward TournamentsManager", e);
            }

            return null;
        }

        public async Task<TournamentRewardDto> CollectTournamentReward(long campaignId, long configId)
        {
            try
            {
                var response = await _apiService.CollectTournamentReward(new TournamentIdRequest
                {
                    Session = _sessionHolder.SessionToken,
                    CampaignId = campaignId,
                    ConfigId = configId
                }).ConfigureAwait(false);

                // The collected tournament leaves the history, so it is not offered twice.
                var history = TournamentsHistory;
                // RemoveAll changes the held history list in place, and only after the server call
                // has succeeded.
                history?.Items?.RemoveAll(item => item.CampaignId == campaignId && item.ConfigId == configId);
                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on CollectTournamentReward TournamentsManager", e);
            }

            return null;
        }

        public async Task<GetTournamentHistoryResponse> GetTournamentHistory()
        {
            // With the feature flag off, no request is made and the last held history, possibly
            // null, is returned.
            if (!FeatureCheckerEnabled)
                return TournamentsHistory;

            try
            {
                // On a caught failure the previous history is kept and returned.
                TournamentsHistory = await _apiService.GetTournamentHistory(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on GetTournamentHistory TournamentsManager", e);
            }

            return TournamentsHistory;
        }

        public async Task StartNextCycle()
        {
            try
            {
                var response = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                // A null response clears the held state through SetState.
                SetState(response);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on StartNextCycle TournamentsManager", e);
            }
        }

        /// <summary>
        /// Applies the cups that came with a spin to the held state and reports them through
        /// ProgressReceived; a spin without progress or before any state is ignored.
        /// </summary>
        public void ProcessProgress(TournamentProgress progress)
        {
            TournamentsCupsReceivedArgs args;
            lock (_syncLock)
            {
                var personal = State?.Personal;
                // Returns before building args, so no ProgressReceived is raised.
                if (progress == null || personal == null)
                    return;

                // Captured before the overwrite. Example: balance 40 and a spin reporting 55 cups
                // with 15 added give args 40, 55 and 15.
                var previousCups = personal.BalanceCups ?? 0;
                // The server's balance replaces the held one; CupsAmount is not added to it.
                if (progress.BalanceCups.HasValue)
                    personal.BalanceCups = progress.BalanceCups;
                if (progress.TimeToEnd.HasValue)
                {
                    // The qualification end is kept when the spin omits it. UpdateTime is
                    // restamped so TimeToEnd counts from this spin. Neither the timer nor
                    // ProgressUpdate is touched here.
                    State.TimeToEnd = progress.TimeToEnd;
                    State.TimeToQualificationEnd = progress.TimeToQualificationEnd ?? State.TimeToQualificationEnd;
                    UpdateTime = DateTime.Now;
                }

                args = new TournamentsCupsReceivedArgs
                {
                    PreviousCups = previousCups,
                    CurrentCups = personal.BalanceCups ?? 0,
                    CupsAmount = progress.CupsAmount ?? 0
                };
            }

            // Raised outside the lock, on the thread that delivered the spin result.
            ProgressReceived(args);
        }

        /// <summary>
        /// A prize counts when it pays coins or carries at least one additional reward.
        /// </summary>
        public bool HasPrize(TournamentPrizeDto tournamentPrize)
        {
            if (tournamentPrize == null)
                return false;

            // A prize with no coins and a null or empty reward list does not count.
            return tournamentPrize.Prize > 0 || tournamentPrize.AdditionalRewards?.Any() == true;
        }

        private async Task EndPromotionTimerOnElapsedAsync()
        {
            try
            {
                // This check reads State.TimeToEnd even when TimeToEnd follows the qualification
                // end.
                if (!Enabled || State?.TimeToEnd == null || TimeToEnd.TotalSeconds > 0)
                    return;

                // Stopped before the refresh, so later ticks do not run a second end sequence.
                _endPromotionTimer.Stop();
                // Refresh catches its own network errors, so State may still be the old one here.
                await Refresh().ConfigureAwait(false);
                // A deadline the server moved forward keeps the tournament running.
                if (State?.TimeToEnd != null && TimeToEnd.TotalSeconds > 0)
                    return;

                // EndFeature fires before the flow. The flow runs now only when it could not be
                // queued behind a running one.
                EndFeature();
                var flowDescription = new FlowDescription(TournamentsConstants.Actions.EndPromotion,
                    new FlowActionDescription(TournamentsConstants.Actions.EndPromotion));
                // The timer stays stopped after this; a later SetState with remaining time starts
                // it again.
                if (!_flowCoordinator.ScheduleAfterRunningFlow(flowDescription))
                {
                    await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
                }
            }
            catch (ServerException)
            {
            }
            catch (NoInternetException)
            {
            }
        }

        public void Dispose()
        {
            // Stops the countdown and detaches from spin results, so no further events are raised
            // from either.
            _endPromotionTimer?.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Forwards the cups carried by spin results to the manager.
        /// </summary>
        private class TournamentsSlotListener : SlotsApiListenerBase
        {
            private readonly TournamentsManager _manager;

            public TournamentsSlotListener(TournamentsManager manager)
            {
                _manager = manager;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                // A null result passes null, which ProcessProgress ignores.
                _manager.ProcessProgress(result?.TournamentProgress);
                return base.OnSpin(request, result);
            }
        }
    }
}
