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
using Solrivex.Network.Api.Words;
using Solrivex.Network.Api.Words.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.Words.Services
{
    /// <summary>
    /// Holds the last words state from the server and when it arrived. Bags come with spin
    /// results; opening a bag lays letters on the boards, and words, boards, the whole event, the
    /// duplicate letters and the daily bag are rewarded through the server. The promotion ends
    /// through the end action once the countdown runs out.
    /// </summary>
    public class WordsManager : IWordsManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<WordsManager>();

        private readonly IClientProperties _clientProperties;
        private readonly WordsApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly WordsSlotListener _slotListener;
        private readonly object _syncLock = new object();

        public WordsStateDTO State { get; private set; }
        public DateTime UpdateTime { get; private set; }

        public event Action InfoUpdated = () => { };
        public event Action<WordsBagType> BagsReceived = type => { };
        public event Action EndFeature = () => { };

        public WordsManager(IClientProperties clientProperties, WordsApiService apiService, ISessionHolder sessionHolder,
            ISlotApiWatcher slotApiWatcher, IUserInfoHolder userInfoHolder, IFlowCoordinator flowCoordinator,
            IDownloadableResourceManager downloadableResourceManager, AppPauseResumeAwareTimer endPromotionTimer)
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _downloadableResourceManager = downloadableResourceManager;
            _endPromotionTimer = endPromotionTimer;
            // Ticks every second; each tick checks whether the countdown has reached zero.
            _endPromotionTimer.Setup(1000f, 1000f, EndPromotionTimerOnElapsedAsync, false);
            _slotListener = new WordsSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public bool FeatureCheckerEnabled => _clientProperties.Get(WordsConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Usable while the bundle is ready or still expected to download.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled &&
                               (_downloadableResourceManager.IsBundleReady(WordsConstants.DownloadableBundleName) ||
                                _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(WordsConstants.DownloadableBundleName), false));

        public bool ShowTimer => _clientProperties.Get(WordsConstants.ClientProperties.ShowTimer, true);

        /// <summary>
        /// Seconds each word to find stays on the game screen's terminal.
        /// </summary>
        public int TerminalWordDuration => _clientProperties.Get(WordsConstants.ClientProperties.TerminalWordDuration, 3);

        /// <summary>
        /// The server's remaining milliseconds counted from UpdateTime; zero without a deadline,
        /// negative once it has passed.
        /// </summary>
        public TimeSpan TimeToEnd => Remaining(State?.TimeToEnd);

        /// <summary>
        /// Time until the daily bag can be collected, counted the same way; zero or less once it
        /// waits in the inbox.
        /// </summary>
        public TimeSpan TimeToDailyGift => Remaining(State?.DailyBag?.TimeToNext);

        private TimeSpan Remaining(long? milliseconds)
        {
            lock (_syncLock)
            {
                return milliseconds > 0 ? UpdateTime.AddMilliseconds(milliseconds.Value) - DateTime.Now : TimeSpan.Zero;
            }
        }

        private void SetState(WordsStateDTO state)
        {
            lock (_syncLock)
            {
                State = state;
                UpdateTime = DateTime.Now;
            }

            if (state != null && TimeToEnd.TotalMilliseconds > 0)
                _endPromotionTimer.StartIfNot();

            InfoUpdated();
        }

        private BaseRequest Session() => new BaseRequest { Session = _sessionHolder.SessionToken };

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
                SetState(await _apiService.GetCurrentState(Session()).ConfigureAwait(false));
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error("Error on Refresh WordsManager", e);
            }
        }

        /// <summary>
        /// Opens a bag of the rank; the letters it brings come with the new state, which replaces
        /// the held one. Null when the request fails.
        /// </summary>
        public async Task<OpenBagInfoWithStateDTO> OpenBag(int rank)
        {
            var result = await Request(() => _apiService.OpenBag(new OpenBagRequest { Session = _sessionHolder.SessionToken, Rank = rank }),
                r => r?.OpenBagInfo?.UpdatedUser, "OpenBag").ConfigureAwait(false);
            if (result?.State != null)
                SetState(result.State);
            return result;
        }

        public Task<WordsRewardDTO> RewardWord(int boardId, int wordId) =>
            Reward(() => _apiService.RewardWord(new RewardWordRequest { Session = _sessionHolder.SessionToken, BoardId = boardId, WordId = wordId }), "RewardWord");

        public Task<WordsRewardDTO> RewardBoard(int boardId) =>
            Reward(() => _apiService.RewardBoard(new RewardBoardRequest { Session = _sessionHolder.SessionToken, BoardId = boardId }), "RewardBoard");

        public Task<WordsRewardDTO> RewardHeadline() =>
            Reward(() => _apiService.RewardHeadline(Session()), "RewardHeadline");

        public async Task<WordsDuplicatePrizeRewardDTO> CollectDuplicatePrize()
        {
            var result = await Request(() => _apiService.CollectDuplicatePrize(Session()), r => r?.UpdatedUser, "CollectDuplicatePrize").ConfigureAwait(false);
            if (result != null)
                await Refresh().ConfigureAwait(false);
            return result;
        }

        public async Task<WordsDailyBagRewardDTO> CollectDailyBag()
        {
            var result = await Request(() => _apiService.CollectDailyBag(Session()), r => r?.UpdatedUser, "CollectDailyBag").ConfigureAwait(false);
            if (result != null)
                await Refresh().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Takes the state again from the server; true when bags of the rank are there to open.
        /// </summary>
        public async Task<bool> RefreshBags(int rank)
        {
            await Refresh().ConfigureAwait(false);
            return State?.Bags?.Any(bag => bag?.Rank == rank && bag.Count > 0) == true;
        }

        /// <summary>
        /// A reward carries no state, so the state is taken again once it is given.
        /// </summary>
        private async Task<WordsRewardDTO> Reward(Func<Task<WordsRewardDTO>> request, string name)
        {
            var result = await Request(request, r => r?.UpdatedUser, name).ConfigureAwait(false);
            if (result != null)
                await Refresh().ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Sends a request and gives the user what it won; null when it fails.
        /// </summary>
        private async Task<T> Request<T>(Func<Task<T>> request, Func<T, UpdatedUserDTO> updatedUser, string name) where T : class
        {
            try
            {
                var response = await request().ConfigureAwait(false);
                var user = updatedUser(response)?.User;
                if (user != null)
                    await _userInfoHolder.UpdateUserInfoSafe(user).ConfigureAwait(false);
                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException)
            {
                Log.Error($"Error on {name} WordsManager", e);
            }

            return null;
        }

        /// <summary>
        /// Applies the bag counts that came with a spin and tells which bag it brought.
        /// </summary>
        internal void ProcessSpin(WordsSpinInfoResponse spinInfo)
        {
            lock (_syncLock)
            {
                var state = State;
                if (spinInfo?.Bags == null || state == null)
                    return;
                state.Bags = spinInfo.Bags;
            }

            if (spinInfo.RankOfNewBag.HasValue)
                BagsReceived((WordsBagType)spinInfo.RankOfNewBag.Value);
            InfoUpdated();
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
                var flowDescription = new FlowDescription(WordsConstants.Actions.EndPromotion,
                    new FlowActionDescription(WordsConstants.Actions.EndPromotion));
                if (!_flowCoordinator.ScheduleAfterRunningFlow(flowDescription))
                    await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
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
        /// Forwards the bags carried by spin results to the manager.
        /// </summary>
        private class WordsSlotListener : SlotsApiListenerBase
        {
            private readonly WordsManager _manager;

            public WordsSlotListener(WordsManager manager)
            {
                _manager = manager;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                _manager.ProcessSpin(result?.WordsSpinInfoResponse);
                return base.OnSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                _manager.ProcessSpin(result?.WordsSpinInfoResponse);
                return base.OnModularSpin(request, result);
            }
        }
    }
}
