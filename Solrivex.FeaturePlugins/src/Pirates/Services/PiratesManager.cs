/*
 * Holds the pirates event state from the server and keeps it current. The constructor starts a
 * repeating one-second timer and registers a nested slot listener. Spin results go to ProcessSpin,
 * which adds cannonballs and the piggy amount to the held state and raises SpinProgressUpdate.
 * Refresh and the played moves replace the state through SetState, which stamps UpdateTime.
 * Remaining times are UpdateTime plus a server duration in milliseconds. The timer loads a missing
 * state and, once time runs out, raises EndFeature and runs the end promotion flow once per loaded
 * state. Every access to the _state field is made under _syncLock.
 */
using System;
using System.Collections.Generic;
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
using Solrivex.Network.Api.Pirates;
using Solrivex.Network.Api.Pirates.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.Services
{
    /// <summary>
    /// Holds the event state: cannonballs, maps and battles. Spins add cannonballs; attacks,
    /// treasure chests and the lighthouse wheel are played on the server. A one-second timer loads
    /// a missing state and ends the event when its time runs out.
    /// </summary>
    public class PiratesManager : IPiratesManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PiratesManager>();

        private readonly PiratesApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IStoredProperties _storedProperties;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly PiratesSlotListener _slotListener;
        /// <summary>
        /// Guards the _state field; SetState also stamps UpdateTime while holding it.
        /// </summary>
        private readonly object _syncLock = new object();
        private PiratesStateDTO _state;
        /// <summary>
        /// Set once the end has been handled, and cleared by SetState, so each newly loaded state
        /// can end again.
        /// </summary>
        private bool _endShown;

        /// <summary>
        /// Each event starts with a no-op handler, so raising it never needs a null check;
        /// ProgressUpdate gets true only from CollectPiggyChips.
        /// </summary>
        public event Action<bool> ProgressUpdate = a => { };
        public event Action<CannonballsReceivedArgs> SpinProgressUpdate = a => { };
        public event Action EndFeature = () => { };
        public event Action BattleStarted = () => { };

        public PiratesManager(PiratesApiService apiService, ISessionHolder sessionHolder, IClientProperties clientProperties,
            IUserInfoHolder userInfoHolder, ISlotApiWatcher slotApiWatcher, IDownloadableResourceManager downloadableResourceManager,
            IFlowCoordinator flowCoordinator, IStoredProperties storedProperties, AppPauseResumeAwareTimer timer,
            IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _slotApiWatcher = slotApiWatcher;
            _downloadableResourceManager = downloadableResourceManager;
            _flowCoordinator = flowCoordinator;
            _storedProperties = storedProperties;
            _timer = timer;
            _authorizationHolder = authorizationHolder;

            // The first tick comes after 1000 ms, then one every 1000 ms, each running
            // OnTimerElapsed.
            _timer.Setup(1000, 1000, OnTimerElapsed, true);
            // The listener keeps a reference to this manager until Dispose unregisters it.
            _slotListener = new PiratesSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public bool FeatureCheckerEnabled => _clientProperties.Get(PiratesConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// The event needs both the client property flag and its downloadable bundle to be ready.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && _downloadableResourceManager.IsBundleReady(PiratesConstants.DownloadableBundleName);

        public PiratesStateDTO State
        {
            get { lock (_syncLock) return _state; }
        }

        public DateTime UpdateTime { get; private set; }

        public int MapsCount => State?.Maps?.Count ?? 0;
        public bool ShowTimer => _clientProperties.Get(PiratesConstants.ClientProperties.ShowTimer, true);
        public bool IsBattling { get; set; }
        public bool BetDisabled { get; set; }
        public bool IsTutorial { get; set; }
        public DateTime TreasureShownLastTime { get; set; }
        /// <summary>
        /// The defaults of 900, 10 and 5 seconds apply when a client property is missing.
        /// </summary>
        public int ShowWarningTooltipTreasureChestInSeconds => _clientProperties.Get(PiratesConstants.ClientProperties.ShowWarningTooltipTreasureChestBeforeEnd, 900);
        public int RegularDurationInSeconds => _clientProperties.Get(PiratesConstants.ClientProperties.RegularDurationInSeconds, 10);
        public int TreasureDurationInSeconds => _clientProperties.Get(PiratesConstants.ClientProperties.TreasureDurationInSeconds, 5);

        public TimeSpan TimeToEnd
        {
            get
            {
                var state = State;
                // Zero is returned for a missing or non-positive server time. Otherwise the time
                // counts down from UpdateTime: a state stamped with 90000 ms, read 30 s later,
                // gives 60 s, and read 100 s later gives -10 s.
                if (state == null || state.TimeToEnd.GetValueOrDefault() <= 0)
                    return TimeSpan.Zero;
                return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
            }
        }

        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper => State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper;
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo => State?.HeadlinePiggyBankInfo;

        public Task RefreshHeadline() => Refresh();

        private async Task OnTimerElapsed()
        {
            if (!Enabled)
                return;

            if (State == null)
            {
                // With no state, this tick only tries to load one.
                await Refresh().ConfigureAwait(false);
                return;
            }

            // Only a negative time ends the event; a missing time gives exactly zero, so such a
            // state never triggers the end here.
            if (!_endShown && TimeToEnd.TotalMilliseconds < 0)
            {
                // The flag is set before any await, so later ticks do not raise EndFeature again
                // while the flow runs.
                _endShown = true;
                EndFeature();
                var flow = new FlowDescription(PiratesConstants.Actions.EndPromotion, new FlowActionDescription(PiratesConstants.Actions.EndPromotion));
                // The end flow is queued behind a running flow; when it can't be queued, it is
                // executed right away.
                if (!_flowCoordinator.ScheduleAfterRunningFlow(flow))
                    await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
            }
        }

        private void SetState(PiratesStateDTO state)
        {
            lock (_syncLock)
            {
                _state = state;
                UpdateTime = DateTime.Now;
            }
            _endShown = false;
            ProgressUpdate(false);
        }

        public async Task Refresh()
        {
            try
            {
                // When disabled or without an authorization key, the state is cleared and
                // listeners are notified, with no server call.
                if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
                {
                    lock (_syncLock) _state = null;
                    ProgressUpdate(false);
                    return;
                }

                SetState(await _apiService.GetCurrentState(NewRequest()).ConfigureAwait(false));
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh Pirates state", e);
            }
        }

        private BaseRequest NewRequest() => new BaseRequest { Session = _sessionHolder.SessionToken };

        /// <summary>
        /// Only the qualifying bet is taken from a fresh state.
        /// </summary>
        public async Task UpdateQB()
        {
            // It does nothing until a full state has been loaded.
            if (!Enabled || State == null)
                return;
            try
            {
                var fresh = await _apiService.GetCurrentState(NewRequest()).ConfigureAwait(false);
                lock (_syncLock)
                {
                    // Only TotalQualifyBet is copied into the held object, so cannonballs added
                    // locally and UpdateTime stay as they are; listed errors are swallowed.
                    if (_state != null && fresh != null)
                        _state.TotalQualifyBet = fresh.TotalQualifyBet;
                }
            }
            catch (Exception e) when (e is NoInternetException || e is ServerException || e is ParseException)
            {
            }
        }

        /// <summary>
        /// Adds cannonballs won while the event is live; false when there is nothing to add them
        /// to.
        /// </summary>
        public bool ProcessProgress(int cannonBalls)
        {
            lock (_syncLock)
            {
                // Rejected when there is no state, when the count is zero or negative, or when the
                // event time is over or missing, since TimeToEnd is then zero or below.
                if (_state == null || cannonBalls <= 0 || TimeToEnd.TotalSeconds <= 0)
                    return false;
                _state.CannonballsBalance = _state.CannonballsBalance.GetValueOrDefault() + cannonBalls;
            }
            return true;
        }

        internal void ProcessSpin(PiratesSpinProgressDTO progress)
        {
            // A null count becomes 0 and is rejected, so the piggy info of that spin is not
            // applied either.
            var cannonballs = progress.Cannonballs.GetValueOrDefault();
            if (!ProcessProgress(cannonballs))
                return;

            var piggy = progress.HeadlinePiggyBankUpdateInfo;
            lock (_syncLock)
            {
                // The piggy amount is copied only when the held state already has piggy state to
                // write into.
                if (piggy != null && _state.HeadlinePiggyBankInfo?.State != null)
                    _state.HeadlinePiggyBankInfo.State.CurrentAmount = piggy.CurrentAmount;
            }

            // Raised outside the lock. PiggyAmount sums the collectible amounts, so collectibles
            // of 3 and 5 give 8; without piggy info it is false and 0.
            SpinProgressUpdate(new CannonballsReceivedArgs
            {
                Cannonballs = cannonballs,
                PiggyCollected = piggy != null,
                PiggyAmount = piggy?.AllCollectibles?.Sum(c => c.Amount.GetValueOrDefault()) ?? 0
            });
        }

        public async Task<PiratesRewardStateDTO> Attack()
        {
            // BattleStarted is raised before the request is sent, so it fires even if the attack
            // fails.
            BattleStarted();
            return await PlayReward(_apiService.Attack(NewRequest())).ConfigureAwait(false);
        }

        public Task<PiratesRewardStateDTO> OpenDrowningChest() => PlayReward(_apiService.OpenDrowningChest(NewRequest()));

        public Task<PiratesRewardStateDTO> PlayLighthouseWheel() => PlayReward(_apiService.PlayLighthousWheel(NewRequest()));

        /// <summary>
        /// A played move brings the new state and the user after its prize.
        /// </summary>
        private async Task<PiratesRewardStateDTO> PlayReward(Task<PiratesRewardStateDTO> request)
        {
            // The request was started by the caller; any exception propagates from here unchanged.
            var result = await request.ConfigureAwait(false);
            // The user is updated before the state, and each is skipped when missing; a null
            // result is returned as is.
            if (result?.UpdatedUser?.User != null)
                await _userInfoHolder.UpdateUserInfoSafe(result.UpdatedUser.User).ConfigureAwait(false);
            if (result?.State != null)
                SetState(result.State);
            return result;
        }

        public async Task StartNextCycle()
        {
            // Unlike Refresh, errors here are not caught, and the returned state replaces the
            // current one as it is.
            SetState(await _apiService.StartNextCycle(NewRequest()).ConfigureAwait(false));
        }

        public async Task CollectDailyBonus()
        {
            SetState(await _apiService.CollectDailyBonus(NewRequest()).ConfigureAwait(false));
        }

        /// <summary>
        /// Piggy chips are cannonballs.
        /// </summary>
        public void CollectPiggyChips(Dictionary<string, int> piggyChips)
        {
            // Chip values are summed into cannonballs: {2, 3} adds 5, if ProcessProgress accepts
            // it. ProgressUpdate(true) is raised even when it is rejected.
            ProcessProgress(piggyChips.Values.Sum());
            ProgressUpdate(true);
        }

        public TimeSpan GetTreasureChestTimeToEnd(PiratesDrowningChestStateDTO treasureChest)
        {
            // Counted from UpdateTime like TimeToEnd, and zero when the chest or its expiry is
            // missing or not positive.
            var timeToEnd = treasureChest?.TimeToExpire.GetValueOrDefault() ?? 0;
            if (timeToEnd <= 0)
                return TimeSpan.Zero;
            return UpdateTime.AddMilliseconds(timeToEnd) - DateTime.Now;
        }

        public Task<bool> BlimeyTooltipIsShown(int mapIndex, PiratesDrowningChestStateDTO treasureChest) =>
            TooltipIsShown(PiratesConstants.StoredProperties.LastTreasureChestBlimeyTooltipShown, mapIndex, treasureChest);

        public Task<bool> BelayTooltipIsShown(int mapIndex, PiratesDrowningChestStateDTO treasureChest) =>
            TooltipIsShown(PiratesConstants.StoredProperties.LastTreasureChestBelayTooltipShown, mapIndex, treasureChest);

        /// <summary>
        /// Each tooltip shows once per chest: the first call records the chest and answers false.
        /// </summary>
        private async Task<bool> TooltipIsShown(string propertyName, int mapIndex, PiratesDrowningChestStateDTO treasureChest)
        {
            // The key joins the map index and the chest's step: map 2 with a chest after step 7
            // gives "2.7", and a null chest gives "2.". Only the last key is stored, so another
            // chest replaces it.
            var key = $"{mapIndex}.{treasureChest?.AfterStep.GetValueOrDefault()}";
            if (_storedProperties.GetClientProperty(propertyName, string.Empty) == key)
                return true;
            // The key is stored per user, so later calls for the same chest answer true.
            await _storedProperties.SaveProperty(propertyName, key, BelongsTo.User).ConfigureAwait(false);
            return false;
        }

        public void Dispose()
        {
            _timer.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        private class PiratesSlotListener : SlotsApiListenerBase
        {
            private readonly PiratesManager _manager;

            public PiratesSlotListener(PiratesManager manager)
            {
                _manager = manager;
            }

            /// <summary>
            /// Plain and modular spins both pass any pirates progress to ProcessSpin before the
            /// base handling.
            /// </summary>
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.PiratesSpinProgress != null)
                    _manager.ProcessSpin(result.PiratesSpinProgress);
                return base.OnSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (result.PiratesSpinProgress != null)
                    _manager.ProcessSpin(result.PiratesSpinProgress);
                return base.OnModularSpin(request, result);
            }
        }
    }
}
