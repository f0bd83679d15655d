/*
 * Keeps the player's Galactic event state from the server, plus the counts and timings that views,
 * inbox and in-app checks read. Refresh, StartNextCycle and ProgressWithState replace the state,
 * while UseChips, CollectDailyChips, CollectPiggyChips and ProcessNewChips patch parts of it.
 * Every write of _state takes _syncLock, and is followed by InfoUpdated or ChipReceived. A private
 * listener, registered in the constructor, feeds spin results into ProcessNewChips. The timer
 * loads a state while enabled and empty, and raises the end once per state when the computed time
 * to end turns negative. Dispose stops the timer and unregisters the listener.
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
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.GalacticAdventure;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.Galactic.Services
{
    /// <summary>
    /// Holds the event state from the server: gems, map progress and wormholes. Gems won in spins
    /// arrive through the slot listener; a one-second timer loads a missing state and ends the
    /// event when its time runs out.
    /// </summary>
    public class GalacticManager : IGalacticManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GalacticManager>();
        /// <summary>
        /// States and spin results must carry this headline name to count as this event's.
        /// </summary>
        private const string ServerFeatureName = FeatureName.GalacticAdventure;

        public List<string> SessionMachines { get; } = new List<string>();

        /// <summary>
        /// The events start with empty handlers, so the class raises them without null checks.
        /// </summary>
        public event Action<GemReceivedArgs> ChipReceived = a => { };
        public event Action<bool> InfoUpdated = a => { };
        public event Action EndFeature = () => { };

        private readonly GalacticAdventureApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IStoredProperties _storedProperties;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Guards _state. The State getter, ChipCount and TimeToEnd take this lock again from
        /// inside locked blocks, which Monitor allows on the same thread.
        /// </summary>
        private readonly object _syncLock = new object();
        private readonly GalacticSlotListener _slotListener;
        /// <summary>
        /// Null until a state arrives. It becomes null again when Refresh runs while disabled or
        /// without authorization, or when the server returns null.
        /// </summary>
        private GalacticAdventureStateDTO _state;
        /// <summary>
        /// Marks that the end was already raised for the current state, so the timer does it once.
        /// SetState clears it.
        /// </summary>
        private bool _endShown;

        public GalacticManager(
            GalacticAdventureApiService apiService,
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            IUserInfoHolder userInfoHolder,
            ISlotApiWatcher slotApiWatcher,
            IDownloadableResourceManager downloadableResourceManager,
            IFlowCoordinator flowCoordinator,
            IFeaturePatchManager featurePatchManager,
            IStoredProperties storedProperties,
            AppPauseResumeAwareTimer timer,
            IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _slotApiWatcher = slotApiWatcher;
            _downloadableResourceManager = downloadableResourceManager;
            _flowCoordinator = flowCoordinator;
            _featurePatchManager = featurePatchManager;
            _storedProperties = storedProperties;
            _timer = timer;
            _authorizationHolder = authorizationHolder;

            _timer.Setup(1000, 1000, OnTimerElapsed, true);
            _slotListener = new GalacticSlotListener(this);
            // The listener holds this manager, so it must be unregistered in Dispose or it keeps
            // receiving spins.
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        private async Task OnTimerElapsed()
        {
            if (!Enabled)
                return;

            // With no state, this tick only tries to load one. The end is checked on a later tick.
            if (State == null)
            {
                await Refresh().ConfigureAwait(false);
                return;
            }

            // TimeToEnd is zero, not negative, when the server sent no positive end time, so such
            // a state never ends here. A positive end time turns negative once its deadline has
            // passed.
            if (!_endShown && TimeToEnd.TotalMilliseconds < 0)
            {
                _endShown = true;
                EndFeature();
                var flow = new FlowDescription(GalacticConstants.Actions.EndPromotion, new FlowActionDescription(GalacticConstants.Actions.EndPromotion));
                // The end flow is queued behind a running flow when the coordinator accepts it.
                // Otherwise it runs now and the tick awaits it.
                if (!_flowCoordinator.ScheduleAfterRunningFlow(flow))
                    await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
            }
        }

        private bool FeatureCheckerEnabled => _clientProperties.Get(GalacticConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Three conditions must all hold: the enabled property is on; the downloadable bundle is
        /// ready or marked to be downloaded; and the feature has no patch or its patch is ready.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled
            && (_downloadableResourceManager.IsBundleReady(GalacticConstants.DownloadableBundleName)
                || _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(GalacticConstants.DownloadableBundleName), false))
            && (!_featurePatchManager.HasPatch(GalacticConstants.FeatureName) || _featurePatchManager.IsPatchReady(GalacticConstants.FeatureName));

        public GalacticAdventureStateDTO State
        {
            get { lock (_syncLock) return _state; }
        }

        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// This is the sum over all gem types. Example: counts 2 and 3 give 5. It is 0 when
        /// disabled, without a state or without chips.
        /// </summary>
        public int ChipCount => Enabled ? State?.Chips?.Values.Sum() ?? 0 : 0;

        public int GetChipCount(GemType type)
        {
            var chips = Enabled ? State?.Chips : null;
            // The gem is looked up by its enum description. A missing key, missing chips or the
            // disabled case all give 0.
            return chips != null && chips.TryGetValue(type.GetDescription(), out var count) ? count : 0;
        }

        /// <summary>
        /// The server's milliseconds to the end, counted from the time the state arrived; zero
        /// without a state.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                var state = State;
                if (state == null || state.TimeToEnd.GetValueOrDefault() <= 0)
                    return TimeSpan.Zero;
                // Example: a state that arrived 30 s ago with TimeToEnd 90000 gives 60 s. The
                // value goes negative once 90 s have passed since arrival.
                return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
            }
        }

        public DateTime WormHoleShownLastTime { get; set; }
        public Dictionary<double, string> BetChances { get; private set; }
        /// <summary>
        /// This is the smallest bet key. Example: keys 500 and 1000 give 500. It is 0 before
        /// RefreshBetChancesForChips has stored a non-empty map.
        /// </summary>
        public double Qb => BetChances == null || !BetChances.Any() ? 0 : BetChances.Keys.Min();
        /// <summary>
        /// Each of these reads its client property on every access and falls back to the literal
        /// default shown.
        /// </summary>
        public bool ShowTimer => _clientProperties.Get(GalacticConstants.ClientProperties.ShowTimer, true);
        public int RegularDurationInSeconds => _clientProperties.Get(GalacticConstants.ClientProperties.RegularDurationInSeconds, 10);
        public int WormHoleDurationInSeconds => _clientProperties.Get(GalacticConstants.ClientProperties.WormHoleDurationInSeconds, 5);
        public int ShowWarningTooltipWormHoleInSeconds => _clientProperties.Get(GalacticConstants.ClientProperties.ShowWarningTooltipWormHoleBeforeEnd, 900);
        public int ShowStableTooltipWormHoleInSeconds => _clientProperties.Get(GalacticConstants.ClientProperties.ShowStableTooltipWormHoleBeforeEnd, 300);
        public int TutorialStepDuration => _clientProperties.Get(GalacticConstants.ClientProperties.Tutorial.StepDuration, 3000);
        public int EndingToastSecondsBeforeEnd => _clientProperties.Get(GalacticConstants.ClientProperties.EndingToastSecondsBeforeEnd, 3600);

        public bool HasSpinsInCurrentRound { get; set; }
        public bool IsGemOpening { get; set; }
        public bool IsFeatureOpened { get; set; }

        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper => State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper;
        /// <summary>
        /// Both return null while there is no state or no piggy info in it.
        /// </summary>
        public Solrivex.Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo => State?.HeadlinePiggyBankInfo;

        /// <summary>
        /// Piggy refreshes reload the whole event state.
        /// </summary>
        public Task RefreshHeadline() => Refresh();

        public void OnInfoUpdated() => InfoUpdated(false);

        public async Task Refresh()
        {
            // If there is no internet, the error is ignored. Server, parse and missing-config
            // errors are logged. In both cases the state stays as it was and no event fires.
            try
            {
                // When disabled or without authorization, the state is dropped and
                // InfoUpdated(false) still fires. No request is sent.
                if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
                {
                    lock (_syncLock) _state = null;
                    UpdateTime = DateTime.Now;
                    InfoUpdated(false);
                    return;
                }

                var res = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // A state for another headline is ignored, and the current state and events are
                // left alone. A null response goes through SetState and clears the state.
                if (res != null && res.HeadlineName != ServerFeatureName)
                    return;

                SetState(res);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh Galactic state", e);
            }
        }

        private void SetState(GalacticAdventureStateDTO state)
        {
            bool gemsCollected;
            lock (_syncLock)
            {
                // ChipCount takes the lock again and also checks Enabled. Example: 5 gems before
                // and 7 after give InfoUpdated(true). Equal or fewer gems give false.
                var before = ChipCount;
                _state = state;
                UpdateTime = DateTime.Now;
                gemsCollected = ChipCount > before;
            }
            // A new state may reach its end again, so the timer's one-time flag is reset.
            _endShown = false;
            InfoUpdated(gemsCollected);
        }

        public async Task<GalacticAdventureStateDTO> StartNextCycle()
        {
            // The result stays null when the call fails, and callers get that null. On success the
            // state is replaced through SetState, even by a null response.
            GalacticAdventureStateDTO result = null;
            try
            {
                result = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                SetState(result);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on starting the next Galactic cycle", e);
            }
            return result;
        }

        public async Task<GalacticAdventureProgressResultDTO> UseChips(GemType gem)
        {
            // There is no catch here. Request errors reach the caller, and in that case neither
            // the user nor the state is touched.
            var result = await _apiService.Progress(new GalacticAdventureProgressRequest
            {
                TypeOfChip = gem.GetDescription(),
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            await UpdateUser(result).ConfigureAwait(false);
            // Only map index, map progress, gem counts and the round flag are copied from the
            // result. A missing state stays missing.
            UpdateState(result);
            InfoUpdated(false);
            return result;
        }

        public async Task<GalacticAdventureProgressResultWithStateDTO> ProgressWithState(GemType gemType)
        {
            var result = await _apiService.ProgressWithState(new GalacticAdventureProgressRequest
            {
                TypeOfChip = gemType.GetDescription(),
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            // Each part of the combined result is applied only when present. A missing State keeps
            // the current one and its UpdateTime, and InfoUpdated(false) fires either way.
            if (result?.Progress != null)
                await UpdateUser(result.Progress).ConfigureAwait(false);
            if (result?.State != null)
            {
                lock (_syncLock)
                {
                    _state = result.State;
                    UpdateTime = DateTime.Now;
                }
            }
            InfoUpdated(false);
            return result;
        }

        /// <summary>
        /// The user as the server returns it after the last step reward, or after the grand prize
        /// when one was won.
        /// </summary>
        public async Task UpdateUser(GalacticAdventureProgressResultDTO result)
        {
            // The grand prize's user takes precedence over the last step's. With neither, the user
            // holder is not updated.
            var user = result?.GrandPrizeReward?.UpdatedUser?.User ?? result?.StepResults?.LastOrDefault()?.UpdatedUser?.User;
            if (user != null)
                await _userInfoHolder.UpdateUserInfoSafe(user).ConfigureAwait(false);
        }

        private void UpdateState(GalacticAdventureProgressResultDTO result)
        {
            lock (_syncLock)
            {
                if (result == null || _state == null)
                    return;

                _state.MapIndex = result.MapIndex;
                _state.MapProgress = result.MapProgress;
                _state.Chips = result.Chips;
                _state.RoundFinished = result.RoundFinished;
            }
        }

        public async Task<Dictionary<double, string>> RefreshBetChancesForChips()
        {
            try
            {
                var result = await _apiService.GetCurrentChipWinConfig(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // A null response stores an empty map, so Qb falls back to 0. On no internet,
                // server or parse errors, the stored map is kept and an empty map is returned.
                BetChances = result?.HighestChipPerBet ?? new Dictionary<double, string>();
                return BetChances;
            }
            catch (Exception e) when (e is NoInternetException || e is ServerException || e is ParseException)
            {
                return new Dictionary<double, string>();
            }
        }

        public async Task<string> CollectDailyChips()
        {
            string chipType = null;
            try
            {
                var result = await _apiService.CollectDailyBonus(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                if (result != null)
                {
                    lock (_syncLock)
                    {
                        if (_state != null)
                        {
                            // The waiting type is read before the fields are cleared, so the
                            // method can return it. With no state, the server's chips are not
                            // applied and null is returned, though InfoUpdated(true) still fires.
                            chipType = _state.DailyFreeChipType;
                            // Clearing both fields drops the inbox badge to 0, and the inbox row
                            // then yields no views.
                            _state.DailyFreeChipType = null;
                            _state.DailyFreeChips = null;
                            _state.Chips = result.Chips;
                        }
                    }
                    InfoUpdated(true);
                }
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collecting daily Galactic gems", e);
            }
            return chipType;
        }

        public void CollectPiggyChips(Dictionary<string, int> piggyChips)
        {
            lock (_syncLock)
            {
                if (_state == null)
                    return;
                // Piggy gems are added per type. Example: chips {x:2} plus piggy {x:3, y:1} give
                // {x:5, y:1}. Missing chips start from an empty map.
                _state.Chips = _state.Chips ?? new Dictionary<string, int>();
                foreach (var chip in piggyChips)
                    _state.Chips[chip.Key] = _state.Chips.TryGetValue(chip.Key, out var amount) ? amount + chip.Value : chip.Value;
            }
            InfoUpdated(true);
        }

        /// <summary>
        /// Credits gems won in a spin while the event is live; returns false and raises nothing
        /// otherwise.
        /// </summary>
        public bool ProcessNewChips(string chipType, int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate)
        {
            lock (_syncLock)
            {
                // The gems are rejected when there is no state, the computed time to end is not
                // positive, the amount is not positive, or the state belongs to another headline.
                if (_state == null || TimeToEnd.TotalSeconds <= 0 || amount <= 0 || _state.HeadlineName != ServerFeatureName)
                    return false;

                _state.Chips = _state.Chips ?? new Dictionary<string, int>();
                _state.Chips[chipType] = _state.Chips.TryGetValue(chipType, out var current) ? current + amount : amount;

                // The piggy amount changes only when the spin carried an update and the state has
                // piggy info with a state.
                if (piggyUpdate != null && _state.HeadlinePiggyBankInfo?.State != null)
                    _state.HeadlinePiggyBankInfo.State.CurrentAmount = piggyUpdate.CurrentAmount;
            }

            // Raised after the lock is released. The gem type is parsed back from its description,
            // and PiggyCollected marks spins that carried a piggy update.
            ChipReceived(new GemReceivedArgs
            {
                GemType = chipType.GetValueFromDescription<GemType>(),
                Amount = amount,
                PiggyCollected = piggyUpdate != null
            });
            return true;
        }

        /// <summary>
        /// Two seconds are kept back so the client never shows a wormhole the server already
        /// closed.
        /// </summary>
        public TimeSpan GetWormHoleTimeToEnd(WormHoleDTO wormHole)
        {
            // Example: wormhole TimeToEnd 5000 ms with the state loaded 1 s ago gives 5000 - 2000
            // = 3000, then 3000 - 1000 = 2 s. A TimeToEnd of 2000 or less gives zero.
            var timeToEndMs = wormHole.TimeToEnd.GetValueOrDefault() - 2000;
            if (timeToEndMs <= 0)
                return TimeSpan.Zero;
            return UpdateTime.AddMilliseconds(timeToEndMs) - DateTime.Now;
        }

        public Task<bool> WormHoleEndTooltipIsShown(WormHoleDTO wormHole) =>
            TooltipIsShown(GalacticConstants.StoredProperties.LastWormHoleEndTooltipShown, wormHole);

        public Task<bool> WormHoleWarningTooltipIsShown(WormHoleDTO wormHole) =>
            TooltipIsShown(GalacticConstants.StoredProperties.LastWormHoleWarningTooltipShown, wormHole);

        public Task<bool> WormHoleStableTooltipIsShown(WormHoleDTO wormHole) =>
            TooltipIsShown(GalacticConstants.StoredProperties.LastWormHoleStableTooltipShown, wormHole);

        /// <summary>
        /// Each tooltip shows once per wormhole of a campaign: the first call records the wormhole
        /// and answers false, later calls answer true.
        /// </summary>
        private async Task<bool> TooltipIsShown(string propertyName, WormHoleDTO wormHole)
        {
            // Example: campaign 42, map 3, step 7 give the key "42.3.7". An equal stored key means
            // this wormhole's tooltip was already recorded.
            var key = $"{State?.CampaignId}.{wormHole.MapIndex.GetValueOrDefault()}.{wormHole.StepIndex.GetValueOrDefault()}";
            if (_storedProperties.GetClientProperty(propertyName, string.Empty) == key)
                return true;

            // Saved per user. Each of the three tooltip properties remembers only the most recent
            // wormhole, so going back to an older wormhole shows its tooltip again.
            await _storedProperties.SaveProperty(propertyName, key, BelongsTo.User).ConfigureAwait(false);
            return false;
        }

        public void Dispose()
        {
            // The timer is stopped first, so no tick starts a Refresh after the listener is gone.
            _timer.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Spin results carry the headline's gems under the shared headline info.
        /// </summary>
        private class GalacticSlotListener : SlotsApiListenerBase
        {
            private readonly GalacticManager _manager;

            public GalacticSlotListener(GalacticManager manager)
            {
                _manager = manager;
            }

            /// <summary>
            /// A result counts as this event's when its shared headline info has a gem type and
            /// this headline's name.
            /// </summary>
            private bool IsOwn<T>(SpinResultResponse<T> result) =>
                result.CashInVegasInfo?.ChipType != null && result.CashInVegasInfo.HeadlineName == ServerFeatureName;

            /// <summary>
            /// Returns true exactly for the results that OnSpin will credit.
            /// </summary>
            public override bool NeedToWait<T>(SpinResultResponse<T> result) => IsOwn(result);

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                // A missing amount becomes 0, which ProcessNewChips rejects without raising
                // ChipReceived.
                if (IsOwn(result))
                    _manager.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                // The listener completes at once whether or not gems were credited.
                return Task.FromResult(true);
            }
        }
    }
}
