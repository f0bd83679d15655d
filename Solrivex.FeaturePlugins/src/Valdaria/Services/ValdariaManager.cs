using System;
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
using Solrivex.Network.Api.ValdaRia;
using Solrivex.Network.Api.ValdaRia.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.Valdaria.Services
{
    /// <summary>
    /// Holds the last bingo state from the server and when it arrived. Draws and round progress
    /// also come with spin results; the promotion ends through the end action once the countdown
    /// runs out.
    /// </summary>
    public class ValdariaManager : IValdariaManager, IDisposable
    {
        /// <summary>
        /// Session property key, set to "true" once the panel has shown its good-luck tooltip.
        /// </summary>
        public const string ValdariaGoodLuckTooltipShown = "valdaria.goodLuckTooltipShown";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ValdariaManager>();

        private readonly IClientProperties _clientProperties;
        private readonly ValdaRiaApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly ValdariaSlotListener _slotListener;
        private readonly object _syncLock = new object();

        public ValdaRiaStateResponse State { get; private set; }

        /// <summary>
        /// Local time at which State was stored; TimeToEnd counts down from it.
        /// </summary>
        public DateTime UpdateTime { get; private set; }

        public event Action<double, int> ProgressUpdate = (progress, newDraws) => { };
        public event Action StateUpdated = () => { };
        public event Action EndValdaria = () => { };

        public ValdariaManager(IClientProperties clientProperties,
            ValdaRiaApiService apiService,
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
            _slotListener = new ValdariaSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public bool FeatureEnabled => _clientProperties.Get(ValdariaConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Usable while the bundle is ready or still expected to download.
        /// </summary>
        public bool Enabled => FeatureEnabled &&
                               (_downloadableResourceManager.IsBundleReady(ValdariaConstants.DownloadableBundleName) ||
                                _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(ValdariaConstants.DownloadableBundleName), false));

        /// <summary>
        /// The server's remaining milliseconds counted from UpdateTime; zero without a deadline,
        /// negative once it has passed.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_syncLock)
                {
                    var state = State;
                    if (state?.TimeToEnd > 0)
                        return UpdateTime.AddMilliseconds(state.TimeToEnd.Value) - DateTime.Now;
                    return TimeSpan.Zero;
                }
            }
        }

        private void SetState(ValdaRiaStateResponse state)
        {
            lock (_syncLock)
            {
                State = state;
                UpdateTime = DateTime.Now;
            }

            if (state != null && TimeToEnd.TotalMilliseconds > 0)
            {
                _endPromotionTimer.StartIfNot();
            }

            StateUpdated();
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
                var response = await _apiService.GetChallengeCampaignState(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                SetState(response);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on Refresh ValdariaManager", e);
            }
        }

        /// <summary>
        /// Draws balls for the active round; the new board state replaces the held one. Null when
        /// the request fails.
        /// </summary>
        public async Task<ValdaRiaDrawBallsResponse> DrawBalls()
        {
            try
            {
                var response = await _apiService.DrawBalls(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                if (response != null)
                {
                    SetState(new ValdaRiaStateResponse
                    {
                        ActiveRound = response.ActiveRound,
                        Draws = response.Draws,
                        Qb = response.Qb,
                        RelativeRoundProgress = response.RelativeRoundProgress,
                        RewardCompensation = response.RewardCompensation,
                        Rewarded = response.Rewarded,
                        RoundStateMap = response.RoundStateMap,
                        SourceAwarePaymentOptionWrapper = response.SourceAwarePaymentOptionWrapper,
                        TimeToEnd = response.TimeToEnd,
                        TotalQualifyBet = response.TotalQualifyBet
                    });
                }

                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on DrawBalls ValdariaManager", e);
            }

            return null;
        }

        public async Task<ValdaRiaStateResponse> StartNextCycle()
        {
            try
            {
                var response = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);
                SetState(response);
                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on StartNextCycle ValdariaManager", e);
            }

            return null;
        }

        /// <summary>
        /// Reloads the state after draws were granted elsewhere (a purchase or a compensation).
        /// True when the reload brought more draws; ProgressUpdate then reports them.
        /// </summary>
        public async Task<bool> RefreshDraws()
        {
            var previousDraws = State?.Draws ?? 0;
            await Refresh().ConfigureAwait(false);
            var state = State;
            if (state == null)
                return false;

            var newDraws = (state.Draws ?? 0) - previousDraws;
            if (newDraws <= 0)
                return false;

            ProgressUpdate(state.RelativeRoundProgress ?? 0, newDraws);
            return true;
        }

        /// <summary>
        /// Applies the progress that came with a spin: the draw count, the round progress and the
        /// deadline. The draws gained by the spin go to ProgressUpdate.
        /// </summary>
        internal void ProcessProgress(ValdaRiaProgressDTO progress)
        {
            int newDraws;
            lock (_syncLock)
            {
                var state = State;
                if (progress == null || state == null)
                    return;

                newDraws = progress.Draws.HasValue ? progress.Draws.Value - (state.Draws ?? 0) : 0;
                if (progress.Draws.HasValue)
                    state.Draws = progress.Draws;
                if (progress.RelativeRoundProgress.HasValue)
                    state.RelativeRoundProgress = progress.RelativeRoundProgress;
                if (progress.TimeToEnd.HasValue)
                {
                    state.TimeToEnd = progress.TimeToEnd;
                    UpdateTime = DateTime.Now;
                }
            }

            ProgressUpdate(State?.RelativeRoundProgress ?? 0, newDraws);
        }

        private async Task EndPromotionTimerOnElapsedAsync()
        {
            try
            {
                if (!Enabled || State?.TimeToEnd == null || TimeToEnd.TotalSeconds > 0)
                    return;

                // Stopped before the refresh, so later ticks do not run a second end sequence.
                _endPromotionTimer.Stop();
                await Refresh().ConfigureAwait(false);
                // A deadline the server moved forward keeps the promotion running.
                if (State?.TimeToEnd != null && TimeToEnd.TotalSeconds > 0)
                    return;

                EndValdaria();
                var flowDescription = new FlowDescription(ValdariaConstants.Actions.EndPromotion,
                    new FlowActionDescription(ValdariaConstants.Actions.EndPromotion));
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
            _endPromotionTimer?.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Forwards the bingo progress carried by spin results to the manager.
        /// </summary>
        private class ValdariaSlotListener : SlotsApiListenerBase
        {
            private readonly ValdariaManager _manager;

            public ValdariaSlotListener(ValdariaManager manager)
            {
                _manager = manager;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                _manager.ProcessProgress(result?.ValdaRiaProgress);
                return base.OnSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                _manager.ProcessProgress(result?.ValdaRiaProgress);
                return base.OnModularSpin(request, result);
            }
        }
    }
}
