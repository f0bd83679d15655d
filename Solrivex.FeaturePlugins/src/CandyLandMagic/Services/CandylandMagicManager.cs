/*
 * Keeps the promotion's server state together with the time it arrived. Refresh, StartNextCycle
 * and Progress go through CheckEnabled, which drops the state when the flag, bundle or patch is
 * not ready, and they store each answer through SetState, which stamps UpdateTime and raises
 * ProgressUpdate. The nested slot listener passes spin chips to ProcessNewSnowflakes and starts a
 * reload on capsule mode answers. The constructor sets up both timers. The one-second timer
 * watches TimeToEnd; at zero, if a reload agrees, it raises EndFeature and queues or runs the end
 * flow. Dispose stops the timers and unregisters the listener.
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
using Solrivex.Network.Api;
using Solrivex.Network.Api.CandyLandMagic;
using Solrivex.Network.Api.CandyLandMagic.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.CandylandMagic.Services
{
    /// <summary>
    /// Holds the candy factory state from the server: chips, map progress and chip challenges.
    /// Chips won in spins arrive through the slot listener; a one-minute timer loads a missing
    /// state and a one-second timer ends the promotion when its time runs out. The piggy bank of
    /// the headline is read from the same state.
    /// </summary>
    public class CandylandMagicManager : ICandylandMagicManager, IDisposable
    {
        /// <summary>
        /// The headline name that this promotion's state and spin info must carry;
        /// ProcessNewSnowflakes and the listener ignore data that carries another headline name.
        /// </summary>
        private const string ServerFeatureName = CandylandMagicConstants.CompensationFeatureName;
        /// <summary>
        /// Used both as the flow name and as that flow's only action name in ShowEndPromotionPopup.
        /// </summary>
        private const string EndPromotionAction = "candyland_magic_end_promotion";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CandylandMagicManager>();

        private readonly CandyLandMagicApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _updateTimer;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IStoredProperties _storedProperties;
        /// <summary>
        /// _syncLock guards in-place edits of the state's chips and collectibles. _updateTimeLocker
        /// keeps State and UpdateTime written and read as a pair, so TimeToEnd never mixes a new
        /// state with an old arrival time.
        /// </summary>
        private readonly object _syncLock = new object();
        private readonly object _updateTimeLocker = new object();
        private readonly CandylandMagicSlotListener _slotListener;

        /// <summary>
        /// The events start with an empty delegate, so they can be raised without a null check.
        /// </summary>
        public event Action ProgressUpdate = delegate { };
        public event Action EndFeature = delegate { };
        public event Action<SnowflakesReceivedArgs> SnowflakesReceived = delegate { };

        public CandylandMagicManager(CandyLandMagicApiService apiService,
            ISessionHolder sessionHolder,
            IClientProperties clientProperties,
            IDownloadableResourceManager downloadableResourceManager,
            AppPauseResumeAwareTimer updateTimer,
            AppPauseResumeAwareTimer endPromotionTimer,
            IFlowCoordinator flowCoordinator,
            ISlotApiWatcher slotApiWatcher,
            IFeaturePatchManager featurePatchManager,
            IStoredProperties storedProperties)
        {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _flowCoordinator = flowCoordinator;
            _slotApiWatcher = slotApiWatcher;
            _featurePatchManager = featurePatchManager;
            _storedProperties = storedProperties;

            _updateTimer = updateTimer;
            _updateTimer.Setup(60000, 60000, OnUpdateTimerElapsed);
            _endPromotionTimer = endPromotionTimer;
            _endPromotionTimer.Setup(1000, 1000, OnEndPromotionTimerElapsed);

            // The listener holds a reference to this manager; Dispose unregisters it.
            _slotListener = new CandylandMagicSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        public CandyLandMagicStateDTO State { get; private set; }
        public DateTime UpdateTime { get; private set; }
        public List<string> SessionMachines { get; } = new List<string>();
        public bool IsFeatureOpened { get; set; }
        public DateTime ChipChallengeShownLastTime { get; set; }
        public bool UseChipsInProgress { get; set; }

        private bool FeatureCheckerEnabled => _clientProperties.Get(CandylandMagicConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// The bundle also counts as ready when the client properties say it should be downloaded,
        /// so Enabled can be true before the download has finished.
        /// </summary>
        private bool ResourceBundleReady =>
            _downloadableResourceManager.IsBundleReady(CandylandMagicConstants.DownloadableBundleName)
            || _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(CandylandMagicConstants.DownloadableBundleName), false);

        /// <summary>
        /// A feature that has no patch counts as ready.
        /// </summary>
        private bool ResourcePatchReady =>
            !_featurePatchManager.HasPatch(CandylandMagicConstants.FeatureName) || _featurePatchManager.IsPatchReady(CandylandMagicConstants.FeatureName);

        /// <summary>
        /// The feature flag, a bundle that is ready or due to download, and any patch ready.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && ResourceBundleReady && ResourcePatchReady;

        public double Qb => State?.TotalQualifyBet ?? 0;
        /// <summary>
        /// Defaults apply when a client property is missing: the timer is shown, a tutorial step
        /// lasts 4000 ms, and flying coins wait 1500 ms.
        /// </summary>
        public bool ShowTimer => _clientProperties.Get(CandylandMagicConstants.ClientProperties.ShowTimer, true);
        public int TutorialStepDuration => _clientProperties.Get(CandylandMagicConstants.ClientProperties.Tutorial.StepDuration, 4000);
        public int RewardPopupDelayBeforeFlyingCoinsMilliseconds =>
            _clientProperties.Get(CandylandMagicConstants.ClientProperties.RewardPopupDelayBeforeFlyingCoinsMilliseconds, 1500);

        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper => State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper;
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo => State?.HeadlinePiggyBankInfo;
        /// <summary>
        /// A headline refresh is a full Refresh, with the same enabled check.
        /// </summary>
        public Task RefreshHeadline() => Refresh();

        /// <summary>
        /// The server's milliseconds to the end, counted from the time the state arrived; zero
        /// without a state.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    // The countdown runs from the moment the state arrived. For example, TimeToEnd
                    // 90000 on a state that arrived 60 seconds ago gives 30 seconds, and the
                    // result turns negative once that moment has passed. A null, zero or negative
                    // TimeToEnd gives zero.
                    if (State?.TimeToEnd > 0)
                        return UpdateTime.AddMilliseconds(State.TimeToEnd.Value) - DateTime.Now;
                    return TimeSpan.Zero;
                }
            }
        }

        private async Task OnUpdateTimerElapsed()
        {
            // Only fills in a missing state; this timer does not reload a state that is already
            // held.
            if (Enabled && State == null)
                await Refresh().ConfigureAwait(false);
        }

        /// <summary>
        /// Once the promotion reaches zero the timer stops; a fresh state confirms the end before
        /// the end event and popup.
        /// </summary>
        private async Task OnEndPromotionTimerElapsed()
        {
            try
            {
                // Returns while time is left or the state has no end time. A state whose TimeToEnd
                // is 0 or less gives a zero TimeToEnd, so it passes on.
                if (State?.TimeToEnd == null || TimeToEnd.TotalSeconds > 0)
                    return;

                // Stopping the timer first keeps later ticks from starting another reload while
                // this one is awaited.
                _endPromotionTimer.Stop();
                await Refresh().ConfigureAwait(false);
                // If the feature was turned off, the reload clears the state, which also gives
                // zero here, so the end is raised as well. If the reload shows time left, the
                // timer starts again.
                if (TimeToEnd.TotalSeconds <= 0)
                {
                    EndFeature();
                    await ShowEndPromotionPopup().ConfigureAwait(false);
                }
                else
                {
                    _endPromotionTimer.Start();
                }
            }
            catch (ServerException) { }
            catch (NoInternetException) { }
        }

        private async Task ShowEndPromotionPopup()
        {
            var flow = new FlowDescription(EndPromotionAction, new FlowActionDescription(EndPromotionAction));
            // The end popup is queued behind a running flow when the coordinator accepts it;
            // otherwise it runs at once and is awaited.
            if (!_flowCoordinator.ScheduleAfterRunningFlow(flow))
                await _flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }

        /// <summary>
        /// Clears the state when the feature is off; answers whether it may call the server.
        /// </summary>
        private bool CheckEnabled()
        {
            if (Enabled)
                return true;
            // ProgressUpdate fires only when a state is actually dropped, so repeated checks while
            // the feature is disabled raise nothing.
            if (State != null)
            {
                State = null;
                ProgressUpdate();
            }
            return false;
        }

        /// <summary>
        /// A new request is built on each use, so it carries the current session token.
        /// </summary>
        private BaseRequest Request => new BaseRequest { Session = _sessionHolder.SessionToken };

        private void SetState(CandyLandMagicStateDTO state)
        {
            lock (_updateTimeLocker)
            {
                State = state;
                UpdateTime = DateTime.Now;
            }
            // Handlers run on the calling thread once State and UpdateTime have both been set and
            // the lock is released.
            ProgressUpdate();
        }

        public async Task Refresh()
        {
            if (!CheckEnabled())
                return;
            try
            {
                // Errors other than no internet are logged; on any error the old state and
                // UpdateTime stay as they were.
                SetState(await _apiService.GetCurrentState(Request).ConfigureAwait(false));
            }
            catch (NoInternetException) { }
            catch (Exception e)
            {
                Log.Error("Error on Refresh CandylandMagicManager", e);
            }
        }

        public async Task StartNextCycle()
        {
            if (!CheckEnabled())
                return;
            try
            {
                // Same handling as Refresh: the new cycle's state replaces the old one, and on
                // error the old state stays.
                SetState(await _apiService.StartNextCycle(Request).ConfigureAwait(false));
            }
            catch (NoInternetException) { }
            catch (Exception e)
            {
                Log.Error("Error on StartNextCycle CandylandMagicManager", e);
            }
        }

        /// <summary>
        /// Spends one CHIP_1, the chip that spins add to; the answer carries the new state.
        /// </summary>
        public async Task<CandyLandMagicProgressResultDTO> Progress()
        {
            if (!CheckEnabled())
                return null;
            try
            {
                var result = await _apiService.ProgressWithState(new CandyLandMagicProgressRequest
                {
                    Session = _sessionHolder.SessionToken,
                    TypeOfChip = "CHIP_1"
                }).ConfigureAwait(false);
                // The answer's state replaces the current one and only its progress part is
                // returned; null comes back when the feature is disabled or the call fails.
                SetState(result.State);
                return result.Progress;
            }
            catch (NoInternetException) { }
            catch (Exception e)
            {
                Log.Error("Error on Progress CandylandMagicManager", e);
            }
            return null;
        }

        /// <summary>
        /// Takes only the qualifying bet from a fresh state.
        /// </summary>
        public async Task UpdateQB()
        {
            // Needs an existing state, since only its qualifying bet is overwritten. The rest of
            // the fresh answer, including its time, is dropped, and UpdateTime is left as it was.
            if (!Enabled || State == null)
                return;
            try
            {
                var response = await _apiService.GetCurrentState(Request).ConfigureAwait(false);
                State.TotalQualifyBet = response.TotalQualifyBet;
            }
            catch (NoInternetException) { }
            catch (Exception e)
            {
                Log.Error("Error on UpdateQB CandylandMagicManager", e);
            }
        }

        /// <summary>
        /// Takes the chips from the answer and clears the daily bonus so it is not offered twice.
        /// </summary>
        public async Task CollectDailyBonus()
        {
            if (!CheckEnabled())
                return;
            try
            {
                var result = await _apiService.CollectDailyBonus(Request).ConfigureAwait(false);
                // A null answer leaves the state untouched and raises nothing.
                if (result == null)
                    return;
                lock (_syncLock)
                {
                    if (State != null)
                    {
                        State.DailyFreeChipType = null;
                        State.DailyFreeChips = null;
                        // The chips are replaced by the answer's counts, not added to them.
                        // Without a state nothing is stored, but ProgressUpdate still fires.
                        State.Chips = result.Chips;
                    }
                }
                ProgressUpdate();
            }
            catch (NoInternetException) { }
            catch (Exception e)
            {
                Log.Error("Error on CollectDailyBonus CandylandMagicManager", e);
            }
        }

        public int GetSnowflakesCount(CandyLandMagicStateDTO state)
        {
            if (!Enabled || state?.Chips == null)
                return 0;
            // Sums every chip type; two types holding 3 and 2 give 5. A disabled feature or
            // missing chips give 0.
            return state.Chips.Values.Sum();
        }

        public void CollectPiggyChips(Dictionary<string, int> piggyChips)
        {
            lock (_syncLock)
            {
                if (State == null)
                    return;
                // Chips merge by key: a type already held gets the piggy amount added, and a new
                // type is inserted with it, so 3 held plus 2 collected gives 5. Without a state
                // the piggy chips are dropped and no event fires.
                State.Chips = State.Chips ?? new Dictionary<string, int>();
                foreach (var chip in piggyChips)
                    State.Chips[chip.Key] = State.Chips.TryGetValue(chip.Key, out var amount) ? amount + chip.Value : chip.Value;
            }
            ProgressUpdate();
        }

        /// <summary>
        /// Counts chips won in a spin while the promotion is live; the piggy bank's collectibles
        /// take the amounts of the update. Returns false and raises nothing otherwise.
        /// </summary>
        public bool ProcessNewSnowflakes(int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate)
        {
            lock (_syncLock)
            {
                // Rejects a missing state, a promotion whose time is used up, a spin with no
                // chips, and a state with another headline name. TimeToEnd takes _updateTimeLocker
                // inside _syncLock.
                if (State == null || TimeToEnd.TotalSeconds <= 0 || amount <= 0 || State.HeadlineName != ServerFeatureName)
                    return false;

                State.Chips = State.Chips ?? new Dictionary<string, int>();
                // For example, 4 held and a spin of 3 make 7; a missing entry starts at the spin
                // amount.
                State.Chips["CHIP_1"] = State.Chips.TryGetValue("CHIP_1", out var current) ? current + amount : amount;

                var collectibles = State.HeadlinePiggyBankInfo?.State?.Collectibles;
                if (piggyUpdate?.AllCollectibles != null && collectibles != null)
                {
                    foreach (var update in piggyUpdate.AllCollectibles)
                    {
                        // Updates are matched to held collectibles by their chipType parameter,
                        // key and value both; an update without that parameter is skipped.
                        var chipType = update.CurrencyParams?.FirstOrDefault(x => x.Key == "chipType");
                        if (chipType == null)
                            continue;
                        var existing = collectibles.FirstOrDefault(x =>
                            x.CurrencyParams.Any(p => p.Key == chipType.Key && p.Value == chipType.Value));
                        if (existing == null)
                        {
                            // An unmatched chip type is added as it comes. A matched one takes the
                            // update's amounts, which replace its own rather than add to them.
                            collectibles.Add(update);
                        }
                        else
                        {
                            existing.Amount = update.Amount;
                            existing.PromoAmount = update.PromoAmount;
                        }
                    }
                }
            }

            // Raised outside the lock. PiggyCollected only says that the spin brought an update
            // object, even one without collectibles.
            SnowflakesReceived(new SnowflakesReceivedArgs { Amount = amount, PiggyCollected = piggyUpdate != null });
            return true;
        }

        /// <summary>
        /// Two seconds are kept back so the countdown ends on zero before the server closes the
        /// challenge.
        /// </summary>
        public TimeSpan GetChipChallengeTimeToEnd(CashInVegasChipChallengeDTO challenge)
        {
            // For example, a challenge TimeToEnd of 62000 gives 60 seconds after UpdateTime, so
            // the time counts from when the current state arrived. A value of 2000 or less, or
            // none, gives zero.
            var endTime = challenge.TimeToEnd.GetValueOrDefault() - 2000;
            if (endTime <= 0)
                return TimeSpan.Zero;
            return UpdateTime.AddMilliseconds(endTime) - DateTime.Now;
        }

        /// <summary>
        /// The end tooltip is keyed by map index and the other three by the rounded-up challenge
        /// start; every key also holds the campaign id and the rounded-up end.
        /// </summary>
        public Task<bool> ChallengeEndTooltipIsShown(CashInVegasChipChallengeDTO challenge) =>
            TooltipIsShown(CandylandMagicConstants.StoredProperties.ChallengeEndTooltipShown, challenge.MapIndex.GetValueOrDefault(), challenge);

        public Task<bool> ChallengeKeepTrackTooltipIsShown(CashInVegasChipChallengeDTO challenge) =>
            TooltipIsShown(CandylandMagicConstants.StoredProperties.KeepTrackTooltipShown, Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault()), challenge);

        public Task<bool> ChallengeFirstWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge) =>
            TooltipIsShown(CandylandMagicConstants.StoredProperties.FirstChallengeWarningTooltipShown, Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault()), challenge);

        public Task<bool> ChallengeSecondWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge) =>
            TooltipIsShown(CandylandMagicConstants.StoredProperties.SecondChallengeWarningTooltipShown, Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault()), challenge);

        /// <summary>
        /// Each tooltip shows once per challenge of a campaign: the first call records the
        /// challenge and answers false, later calls answer true.
        /// </summary>
        private async Task<bool> TooltipIsShown(string propertyName, double start, CashInVegasChipChallengeDTO challenge)
        {
            // For example, campaign 7 with start 2 and end 3.4 gives the key "7.2.4".
            var key = $"{State?.CampaignId}.{start}.{Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault())}";
            // Each property stores only one key, so a new challenge overwrites the last one and
            // the first call for it answers false again.
            if (_storedProperties.GetClientProperty(propertyName, string.Empty) == key)
                return true;

            // The key is saved before false is returned, so the next call for the same challenge
            // answers true.
            await _storedProperties.SaveProperty(propertyName, key).ConfigureAwait(false);
            return false;
        }

        public void Dispose()
        {
            // Stops the timers and unregisters the listener that the constructor set up.
            _updateTimer.Stop();
            _endPromotionTimer.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Spin results carry this headline's chips under the shared headline info; a capsule
        /// mode answer reloads the state.
        /// </summary>
        private class CandylandMagicSlotListener : SlotsApiListenerBase
        {
            private readonly CandylandMagicManager _manager;

            public CandylandMagicSlotListener(CandylandMagicManager manager)
            {
                _manager = manager;
            }

            /// <summary>
            /// Spin info belongs to this promotion only when it has a chip type and the matching
            /// headline name.
            /// </summary>
            private static bool IsOwn(CashInVegasInfoDTO info) =>
                info?.ChipType != null && info.HeadlineName == ServerFeatureName;

            private void Process(CashInVegasInfoDTO info, CapsuleModeInfo capsuleModeInfo)
            {
                // The two checks are independent, so one spin can both add chips and start a
                // reload; the reload is started without being awaited.
                if (IsOwn(info))
                    _manager.ProcessNewSnowflakes(info.Amount.GetValueOrDefault(), info.HeadlinePiggyBankUpdateInfo);
                if (capsuleModeInfo != null)
                    _manager.Refresh();
            }

            /// <summary>
            /// Answers true only for results that carry this promotion's chips.
            /// </summary>
            public override bool NeedToWait<T>(SpinResultResponse<T> result) => IsOwn(result.CashInVegasInfo);

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                Process(result.CashInVegasInfo, result.CapsuleModeInfo);
                // OnSpin returns a finished task instead of calling the base, while the tutorial
                // and modular handlers call the base after processing.
                return Task.FromResult(true);
            }

            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                Process(result.CashInVegasInfo, result.CapsuleModeInfo);
                return base.OnTutorialSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                Process(result.CashInVegasInfo, result.CapsuleModeInfo);
                return base.OnModularSpin(request, result);
            }
        }
    }
}
