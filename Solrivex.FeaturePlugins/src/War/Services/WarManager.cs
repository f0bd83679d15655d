using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.War;
using Solrivex.Network.Api.War.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.War.Services
{
    /// <summary>
    /// Holds the last card battle state from the server and when it arrived. Spades come with
    /// spin results; the promotion ends through the end action once the countdown runs out.
    /// </summary>
    public class WarManager : IWarManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<WarManager>();

        /// <summary>
        /// A deck of 13 ranks in 4 suits.
        /// </summary>
        public const int CardsInDeck = 52;

        private readonly IClientProperties _clientProperties;
        private readonly WarApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IContextHolder _contextHolder;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly WarSlotListener _slotListener;
        private readonly object _syncLock = new object();

        public WarStateDTO State { get; private set; }
        public DateTime UpdateTime { get; private set; }

        public event Action ProgressUpdate = () => { };
        public event Action<double> SpinProgressUpdate = added => { };
        public event Action EndFeature = () => { };

        public WarManager(IClientProperties clientProperties, WarApiService apiService, ISessionHolder sessionHolder,
            ISlotApiWatcher slotApiWatcher, IUserInfoHolder userInfoHolder, IFlowCoordinator flowCoordinator,
            IContextHolder contextHolder, IDownloadableResourceManager downloadableResourceManager,
            AppPauseResumeAwareTimer endPromotionTimer)
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _contextHolder = contextHolder;
            _downloadableResourceManager = downloadableResourceManager;
            _endPromotionTimer = endPromotionTimer;
            // Ticks every second; each tick checks whether the countdown has reached zero.
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, false);
            _slotListener = new WarSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public bool FeatureCheckerEnabled => _clientProperties.Get(WarConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Usable while the bundle is ready or still expected to download.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled &&
                               (_downloadableResourceManager.IsBundleReady(WarConstants.DownloadableBundleName) ||
                                _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(WarConstants.DownloadableBundleName), false));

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

        private void SetState(WarStateDTO state)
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
                SetState(await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false));
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on Refresh WarManager", e);
            }
        }

        /// <summary>
        /// Plays one turn; the state that comes with it replaces the held one and the user gets
        /// the coins won. Null when the request fails.
        /// </summary>
        public Task<WarRewardDTO> Turn() =>
            Play(() => _apiService.Turn(new BaseRequest { Session = _sessionHolder.SessionToken }), "Turn");

        public Task<WarRewardDTO> CollectRoundReward() =>
            Play(() => _apiService.CollectRoundReward(new BaseRequest { Session = _sessionHolder.SessionToken }), "CollectRoundReward");

        private async Task<WarRewardDTO> Play(Func<Task<WarRewardDTO>> request, string name)
        {
            try
            {
                var response = await request().ConfigureAwait(false);
                if (response?.UpdatedUser?.User != null)
                {
                    await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
                }

                if (response?.State != null)
                {
                    SetState(response.State);
                }

                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error($"Error on {name} WarManager", e);
            }

            return null;
        }

        public async Task StartNextCycle()
        {
            try
            {
                var response = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // Compensations are reloaded before the new cycle is published, so listeners see
                // the matching reward data.
                await _contextHolder.RootContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
                SetState(response);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on StartNextCycle WarManager", e);
            }
        }

        /// <summary>
        /// True once every card of the deck has been won in this cycle.
        /// </summary>
        public bool AllCardsCollected()
        {
            var cards = State?.CardsWon;
            return cards != null && cards.Select(c => c?.Suite + "_" + c?.Rank).Distinct().Count() >= CardsInDeck;
        }

        /// <summary>
        /// Adds spades won elsewhere to the held balance; false when there is no state to add to.
        /// </summary>
        public bool ProcessNewBalance(double addedBalance)
        {
            lock (_syncLock)
            {
                if (State == null || addedBalance <= 0)
                    return false;
                State.Balance = (State.Balance ?? 0) + addedBalance;
            }

            SpinProgressUpdate(addedBalance);
            return true;
        }

        /// <summary>
        /// Applies the spades balance that came with a spin and reports the amount added.
        /// </summary>
        internal void ProcessProgress(WarProgressResponse progress)
        {
            double added;
            lock (_syncLock)
            {
                var state = State;
                if (progress?.Balance == null || state == null)
                    return;

                added = progress.Balance.Value - (state.Balance ?? 0);
                state.Balance = progress.Balance;
                if (progress.TimeToEnd.HasValue)
                {
                    state.TimeToEnd = progress.TimeToEnd;
                    UpdateTime = DateTime.Now;
                }
            }

            if (added > 0)
            {
                SpinProgressUpdate(added);
            }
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
                if (State?.TimeToEnd != null && TimeToEnd.TotalSeconds > 0)
                    return;

                EndFeature();
                var flowDescription = new FlowDescription(WarConstants.Actions.EndPromotion,
                    new FlowActionDescription(WarConstants.Actions.EndPromotion));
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
        /// Forwards the spades carried by spin results to the manager.
        /// </summary>
        private class WarSlotListener : SlotsApiListenerBase
        {
            private readonly WarManager _manager;

            public WarSlotListener(WarManager manager)
            {
                _manager = manager;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                _manager.ProcessProgress(result?.WarProgress);
                return base.OnSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                _manager.ProcessProgress(result?.WarProgress);
                return base.OnModularSpin(request, result);
            }
        }
    }
}
