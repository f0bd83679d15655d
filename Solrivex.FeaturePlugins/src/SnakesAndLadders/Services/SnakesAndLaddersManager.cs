using System;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SnakesAndLadders;
using Solrivex.Network.Api.SnakesAndLadders.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Services
{
    /// <summary>
    /// Holds the last board state from the server and when it arrived. Dice progress comes with
    /// spin results; the promotion ends through the end action once the countdown runs out.
    /// </summary>
    public class SnakesAndLaddersManager : ISnakesAndLaddersManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SnakesAndLaddersManager>();

        private readonly IClientProperties _clientProperties;
        private readonly SnakesAndLaddersApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IContextHolder _contextHolder;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly SnakesAndLaddersSlotListener _slotListener;
        private readonly object _syncLock = new object();

        public SnakesAndLaddersStateDTO State { get; private set; }
        public DateTime UpdateTime { get; private set; }

        public event Action ProgressUpdate = () => { };
        public event Action SpinProgressUpdate = () => { };
        public event Action EndFeature = () => { };

        public SnakesAndLaddersManager(IClientProperties clientProperties, SnakesAndLaddersApiService apiService,
            ISessionHolder sessionHolder, ISlotApiWatcher slotApiWatcher, IUserInfoHolder userInfoHolder,
            IContextHolder contextHolder,
            IDownloadableResourceManager downloadableResourceManager, AppPauseResumeAwareTimer endPromotionTimer)
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _contextHolder = contextHolder;
            _downloadableResourceManager = downloadableResourceManager;
            _endPromotionTimer = endPromotionTimer;
            // Ticks every second; each tick checks whether the countdown has reached zero.
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, false);
            _slotListener = new SnakesAndLaddersSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public bool FeatureCheckerEnabled => _clientProperties.Get(SnakesAndLaddersConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Usable while the bundle is ready or still expected to download.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled &&
                               (_downloadableResourceManager.IsBundleReady(SnakesAndLaddersConstants.DownloadableBundleName) ||
                                _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(SnakesAndLaddersConstants.DownloadableBundleName), false));

        public int DelayBeforeAutoCollectInSeconds => _clientProperties.Get(SnakesAndLaddersConstants.ClientProperties.DelayBeforeAutoCollectInSeconds, 5);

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

        private void SetState(SnakesAndLaddersStateDTO state)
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
                Log.Error("Error on Refresh SnakesAndLaddersManager", e);
            }
        }

        /// <summary>
        /// Rolls the dice; the state that comes with the moves replaces the held one and the user
        /// gets the coins won. Null when the request fails.
        /// </summary>
        public Task<SnakesAndLaddersRewardDTO> Dice() =>
            Play(() => _apiService.Dice(new BaseRequest { Session = _sessionHolder.SessionToken }), "Dice");

        public Task<SnakesAndLaddersRewardDTO> CollectRoundReward() =>
            Play(() => _apiService.CollectRoundReward(new BaseRequest { Session = _sessionHolder.SessionToken }), "CollectRoundReward");

        private async Task<SnakesAndLaddersRewardDTO> Play(Func<Task<SnakesAndLaddersRewardDTO>> request, string name)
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
                Log.Error($"Error on {name} SnakesAndLaddersManager", e);
            }

            return null;
        }

        public async Task<SnakesAndLaddersStateDTO> StartNextCycle()
        {
            try
            {
                var response = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // Compensations are reloaded before the new cycle is published, so listeners see
                // the matching reward data.
                await _contextHolder.RootContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
                SetState(response);
                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on StartNextCycle SnakesAndLaddersManager", e);
            }

            return null;
        }

        /// <summary>
        /// Reloads the state after dice were granted elsewhere (a purchase or a compensation).
        /// True when the reload brought more dice.
        /// </summary>
        public async Task<bool> RefreshProgress()
        {
            var previousDice = State?.DiceAttempts ?? 0;
            await Refresh().ConfigureAwait(false);
            if ((State?.DiceAttempts ?? 0) <= previousDice)
                return false;

            SpinProgressUpdate();
            return true;
        }

        /// <summary>
        /// Applies the dice progress that came with a spin.
        /// </summary>
        internal void ProcessProgress(SnakesAndLaddersProgressResponse progress)
        {
            lock (_syncLock)
            {
                var state = State;
                if (progress == null || state == null)
                    return;

                state.DiceAttempts = progress.DiceAttempts ?? state.DiceAttempts;
                state.NextDiceGoal = progress.NextDiceGoal ?? state.NextDiceGoal;
                state.NextDiceProgress = progress.NextDiceProgress ?? state.NextDiceProgress;
            }

            SpinProgressUpdate();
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

                // The plugin has no end popup: the end closes its popups and hides its panel.
                EndFeature();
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
        /// Forwards the dice progress carried by spin results to the manager.
        /// </summary>
        private class SnakesAndLaddersSlotListener : SlotsApiListenerBase
        {
            private readonly SnakesAndLaddersManager _manager;

            public SnakesAndLaddersSlotListener(SnakesAndLaddersManager manager)
            {
                _manager = manager;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                _manager.ProcessProgress(result?.SnakesAndLaddersProgress);
                return base.OnSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                _manager.ProcessProgress(result?.SnakesAndLaddersProgress);
                return base.OnModularSpin(request, result);
            }
        }
    }
}
