/*
 * Keeps the race state under a lock and replaces it whole through SetState after Refresh,
 * StartNextCycle and a successful Progress; each replacement raises ProgressUpdate and resets the
 * end flag. The one-minute timer fetches a state only while the feature is enabled and none is
 * held. The one-second timer raises EndFeature and runs the end-promotion flow once the remaining
 * time turns negative. A listener registered with the slot watcher hands spin envelopes to
 * ProcessNewEnvelopes, which edits the held chip counts in place and raises EnvelopeReceived.
 * Every time to end is measured from UpdateTime, the moment the last state was stored, and Dispose
 * stops both timers and unregisters the listener.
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
using Solrivex.Network.Api.Fanrace;
using Solrivex.Network.Api.Fanrace.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.Services
{
    /// <summary>
    /// Holds the race state from the server: envelopes, the continent maps, the position on them
    /// and the challenges. Envelopes won in spins arrive through the slot listener; a one-minute
    /// timer loads a missing state and a one-second timer ends the race when its time runs out.
    /// </summary>
    public class FantasticRaceManager : IFantasticRaceManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceManager>();
        /// <summary>
        /// Compared with the headline name in spin results to pick the race's envelopes.
        /// </summary>
        private const string ServerFeatureName = FeatureName.FantasticRace;

        public event Action<EnvelopeReceivedArgs> EnvelopeReceived = a => { };
        public event Action ProgressUpdate = () => { };
        public event Action EndFeature = () => { };

        private readonly FanraceApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IStoredProperties _storedProperties;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly AppPauseResumeAwareTimer _updateTimer;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Guards _state and UpdateTime, and also the in-place chip edits made by CollectDailyBonus
        /// and ProcessNewEnvelopes.
        /// </summary>
        private readonly object _syncLock = new object();
        private readonly FantasticRaceSlotListener _slotListener;
        private FantasticRaceStateDTO _state;
        /// <summary>
        /// Set once the end is raised, so the one-second timer fires it only once per state. Every
        /// SetState clears it, so a new state can end again.
        /// </summary>
        private bool _endShown;

        public FantasticRaceManager(
            FanraceApiService apiService,
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            ISlotApiWatcher slotApiWatcher,
            IDownloadableResourceManager downloadableResourceManager,
            IFeaturePatchManager featurePatchManager,
            IFlowCoordinator flowCoordinator,
            IStoredProperties storedProperties,
            AppPauseResumeAwareTimer timer,
            AppPauseResumeAwareTimer updateTimer,
            IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _slotApiWatcher = slotApiWatcher;
            _downloadableResourceManager = downloadableResourceManager;
            _featurePatchManager = featurePatchManager;
            _flowCoordinator = flowCoordinator;
            _storedProperties = storedProperties;
            _timer = timer;
            _updateTimer = updateTimer;
            _authorizationHolder = authorizationHolder;

            _updateTimer.Setup(60000, 60000, OnUpdateTimerElapsed, true);
            _timer.Setup(1000, 1000, OnTimerElapsed, true);
            _slotListener = new FantasticRaceSlotListener(this);
            // The listener is registered last, after the timers, and is removed in Dispose.
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        private async Task OnUpdateTimerElapsed()
        {
            // A held state is never refreshed by this timer, only a missing one is fetched.
            if (Enabled && State == null)
                await Refresh().ConfigureAwait(false);
        }

        private async Task OnTimerElapsed()
        {
            if (!Enabled || State == null)
                return;

            // TimeToEnd is zero without a state or when the server's time is not positive, so the
            // end fires only after a positive time has really run out. With 5000 ms stored at time
            // T, it fires on the first tick after T plus 5 s.
            if (!_endShown && TimeToEnd.TotalMilliseconds < 0)
            {
                _endShown = true;
                EndFeature();
                var flow = new FlowDescription(FantasticRaceConstants.Actions.EndPromotion, new FlowActionDescription(FantasticRaceConstants.Actions.EndPromotion));
                // The flow is queued behind the running one; when it cannot be queued it is
                // executed now.
                if (!_flowCoordinator.ScheduleAfterRunningFlow(flow))
                    await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
            }
        }

        public bool FeatureCheckerEnabled => _clientProperties.Get(FantasticRaceConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// The feature needs the client flag, the bundle either ready or marked for download, and
        /// its patch either absent or ready.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled
            && (_downloadableResourceManager.IsBundleReady(FantasticRaceConstants.DownloadableBundleName)
                || _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(FantasticRaceConstants.DownloadableBundleName), false))
            && (!_featurePatchManager.HasPatch(FantasticRaceConstants.FeatureName) || _featurePatchManager.IsPatchReady(FantasticRaceConstants.FeatureName));

        public FantasticRaceStateDTO State
        {
            get { lock (_syncLock) return _state; }
        }

        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// Sums the counts of every envelope type; it is 0 when disabled, without a state or
        /// without chips.
        /// </summary>
        public int EnvelopesCount => Enabled ? State?.Chips?.Values.Sum() ?? 0 : 0;

        public int GetEnvelopeCount(EnvelopeType type)
        {
            var chips = Enabled ? State?.Chips : null;
            // Chips are keyed by the type's description string.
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
                // If the state was stored at 12:00:00 with 90000 ms, a read at 12:00:30 gives 60
                // s. After the end the value is negative, which OnTimerElapsed relies on.
                return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
            }
        }

        /// <summary>
        /// The continents in the order of the state's maps, which the server names after them;
        /// every continent in its declared order while a map name is unknown.
        /// </summary>
        public List<Continent> Continents
        {
            get
            {
                var continents = State?.Maps?.Select(map => (map?.Name ?? string.Empty).GetValueFromDescription<Continent>()).ToList();
                // The fallback also covers no state, no maps and an empty map list. Continent.None
                // is never returned.
                if (continents == null || continents.Count == 0 || continents.Contains(Continent.None))
                    return ((Continent[])Enum.GetValues(typeof(Continent))).Where(c => c != Continent.None).ToList();
                return continents;
            }
        }

        public List<string> SessionMachines { get; } = new List<string>();
        public Dictionary<double, string> BetChances { get; private set; }
        /// <summary>
        /// The smallest bet among the loaded chances; 0 before RefreshBetChancesForEnvelopes fills
        /// them or when they are empty.
        /// </summary>
        public double Qb => BetChances == null || !BetChances.Any() ? 0 : BetChances.Keys.Min();
        public bool ShowTimer => _clientProperties.Get(FantasticRaceConstants.ClientProperties.ShowTimer, true);
        public int EndingToastSecondsBeforeEnd => _clientProperties.Get(FantasticRaceConstants.ClientProperties.EndingToastSecondsBeforeEnd, 3600);
        public int TutorialStepDuration => _clientProperties.Get(FantasticRaceConstants.ClientProperties.Tutorial.StepDuration, 3000);
        public int AnimateEnvelopeEverySeconds { get; set; }
        public bool UseEnvelopesInProgress { get; set; }
        public DateTime ChallengeShownLastTime { get; set; }
        public bool IsFeatureOpened { get; set; }

        public async Task Refresh()
        {
            try
            {
                // Without the feature or an authorization key the state is cleared, which still
                // raises ProgressUpdate.
                if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
                {
                    SetState(null);
                    return;
                }

                var state = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // A null answer is stored as well and clears the state.
                SetState(state);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh FantasticRace state", e);
            }
        }

        private void SetState(FantasticRaceStateDTO state)
        {
            lock (_syncLock)
            {
                _state = state;
                // UpdateTime is stored with the state, since every time to end is counted from it.
                UpdateTime = DateTime.Now;
            }
            _endShown = false;
            ProgressUpdate();
        }

        public async Task StartNextCycle()
        {
            try
            {
                // Errors are handled as in Refresh; a failed call keeps the held state.
                var state = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                SetState(state);
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on starting the next FantasticRace cycle", e);
            }
        }

        /// <summary>
        /// Spends one envelope of the type; the server moves the player along the map and answers
        /// with the steps passed and the state after the move, which replaces the held one.
        /// </summary>
        public async Task<FantasticRaceProgressResultDTO> Progress(EnvelopeType envelopeType)
        {
            // There is no catch here, so network and server errors reach the caller. A null result
            // keeps the state and answers null.
            var result = await _apiService.ProgressWithState(new FantasticRaceProgressRequest
            {
                TypeOfChip = envelopeType.GetDescription(),
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            if (result?.State != null)
                SetState(result.State);
            return result?.Progress;
        }

        public async Task<Dictionary<double, string>> RefreshBetChancesForEnvelopes()
        {
            try
            {
                var result = await _apiService.GetCurrentChipWinConfig(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                // A null answer is stored as an empty dictionary. On a caught error BetChances is
                // left as it was and a fresh empty dictionary is returned.
                BetChances = result?.HighestChipPerBet ?? new Dictionary<double, string>();
                return BetChances;
            }
            catch (Exception e) when (e is NoInternetException || e is ServerException || e is ParseException)
            {
                return new Dictionary<double, string>();
            }
        }

        /// <summary>
        /// Collects the daily free envelopes and answers their type; null when nothing was
        /// collected.
        /// </summary>
        public async Task<string> CollectDailyBonus()
        {
            string chipType = null;
            try
            {
                var result = await _apiService.CollectDailyBonus(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                if (result != null)
                {
                    // The held state is edited in place rather than replaced, so UpdateTime and
                    // the end flag stay as they are.
                    lock (_syncLock)
                    {
                        if (_state != null)
                        {
                            // The type is read before it is cleared. Without a held state it stays
                            // null, though ProgressUpdate is still raised.
                            chipType = _state.DailyFreeChipType;
                            _state.DailyFreeChipType = null;
                            _state.DailyFreeChips = null;
                            _state.Chips = result.Chips;
                        }
                    }
                    ProgressUpdate();
                }
            }
            catch (NoInternetException)
            {
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collecting daily FantasticRace envelopes", e);
            }
            return chipType;
        }

        /// <summary>
        /// Credits envelopes won while the race is live; returns false and raises nothing
        /// otherwise.
        /// </summary>
        public bool ProcessNewEnvelopes(string envelopeType, int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate)
        {
            lock (_syncLock)
            {
                // TimeToEnd takes _syncLock again through State. Monitor locks are reentrant, so
                // that does not block on this thread. A missing or zero amount is rejected here.
                if (_state == null || TimeToEnd.TotalSeconds <= 0 || amount <= 0)
                    return false;

                _state.Chips = _state.Chips ?? new Dictionary<string, int>();
                // With chips {"a":3} and 2 more of "a" the count becomes 5; a type not yet held
                // starts at the amount.
                _state.Chips[envelopeType] = _state.Chips.TryGetValue(envelopeType, out var current) ? current + amount : amount;

                // The piggy amount is copied only when the held state carries piggy bank state.
                if (piggyUpdate != null && _state.HeadlinePiggyBankInfo?.State != null)
                    _state.HeadlinePiggyBankInfo.State.CurrentAmount = piggyUpdate.CurrentAmount;
            }

            // Raised outside the lock, so handlers that read State run without holding it.
            EnvelopeReceived(new EnvelopeReceivedArgs
            {
                EnvelopeType = envelopeType.GetValueFromDescription<EnvelopeType>(),
                Amount = amount,
                PiggyCollected = piggyUpdate != null
            });
            return true;
        }

        public TimeSpan GetChallengeTimeToEnd(WormHoleDTO challenge)
        {
            var timeToEndMs = challenge.TimeToEnd.GetValueOrDefault();
            if (timeToEndMs <= 0)
                return TimeSpan.Zero;
            // Measured from UpdateTime, the moment the whole state was stored, like the race's own
            // time.
            return UpdateTime.AddMilliseconds(timeToEndMs) - DateTime.Now;
        }

        public Task<bool> ChallengeEndTooltipIsShown(WormHoleDTO challenge) =>
            TooltipIsShown(FantasticRaceConstants.StoredProperties.ChallengeEndTooltipShown, challenge);

        public Task<bool> ChallengeWarningTooltipIsShown(WormHoleDTO challenge) =>
            TooltipIsShown(FantasticRaceConstants.StoredProperties.ChallengeWarningTooltipShown, challenge);

        /// <summary>
        /// Each tooltip shows once per challenge of a campaign: the first call records the
        /// challenge and answers false, later calls answer true.
        /// </summary>
        private async Task<bool> TooltipIsShown(string propertyName, WormHoleDTO challenge)
        {
            // Campaign 7, map 2 and step 5 give the key "7.2.5". Only one key is kept per
            // property, so a different challenge replaces the stored one.
            var key = $"{State?.CampaignId}.{challenge.MapIndex.GetValueOrDefault()}.{challenge.StepIndex.GetValueOrDefault()}";
            if (_storedProperties.GetClientProperty(propertyName, string.Empty) == key)
                return true;

            // Saved for the user, so the record stays with the player rather than the device.
            await _storedProperties.SaveProperty(propertyName, key, BelongsTo.User).ConfigureAwait(false);
            return false;
        }

        public void Dispose()
        {
            _timer.Stop();
            _updateTimer.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Spin results carry the race's envelopes under the shared headline info.
        /// </summary>
        private class FantasticRaceSlotListener : SlotsApiListenerBase
        {
            private readonly FantasticRaceManager _manager;

            public FantasticRaceSlotListener(FantasticRaceManager manager)
            {
                _manager = manager;
            }

            /// <summary>
            /// A result counts only when it names an envelope type and its headline name is the
            /// race's.
            /// </summary>
            private bool IsOwn<T>(SpinResultResponse<T> result) =>
                result.CashInVegasInfo?.ChipType != null && result.CashInVegasInfo.HeadlineName == ServerFeatureName;

            /// <summary>
            /// Answers true exactly for the results that IsOwn accepts.
            /// </summary>
            public override bool NeedToWait<T>(SpinResultResponse<T> result) => IsOwn(result);

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (IsOwn(result))
                    _manager.ProcessNewEnvelopes(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                return Task.FromResult(true);
            }
        }
    }
}
