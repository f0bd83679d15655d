/*
 * Keeps a client-side copy of a server-driven promotion state and tells listeners when it changes.
 * State is filled and replaced by API fetches, changed in place by snowflake and chip updates, and
 * cleared whenever the feature turns off. A nested listener feeds spin results into
 * ProcessNewSnowflakes. Two timers run: one re-fetches every minute while nothing is cached, the
 * other checks every second whether the promotion has ended and then refreshes and announces the
 * end. Remaining time comes from the server's millisecond countdown plus the local moment of the
 * last fetch, so State and UpdateTime are replaced together under one lock.
 */
using System;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.XmasMagic;
using Solrivex.Network.Api.XmasMagic.Dto;
using Solrivex.Network.Services;
using MetroLog;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.XmasMagic.Services
{
    public class XmasMagicManager : IXmasMagicManager, IRefreshService, IDisposable
    {
        /// <summary>
        /// Spin data and fetched state are only accepted when their headline name equals this
        /// value. It is virtual, so a derived manager can match a different headline.
        /// </summary>
        protected virtual string ServerFeatureName => "XMAS_MAGIC_HEADLINE";

        #region Private Properties

        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<XmasMagicManager>();

        private readonly XmasMagicApiService _apiService;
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
        /// Guards in-place edits of State.Chips and the piggy collectibles. ProcessNewSnowflakes
        /// reads TimeToEnd while holding it, so locks nest in the order _syncLock then
        /// _updateTimeLocker; taking them the other way round elsewhere could deadlock.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Keeps State and UpdateTime consistent, so TimeToEnd never combines a new countdown with
        /// an old fetch time.
        /// </summary>
        private readonly object _updateTimeLocker = new object();
        /// <summary>
        /// Created and registered in the constructor and unregistered in Dispose; the watcher holds
        /// it until then.
        /// </summary>
        private XmasMagicSlotListener _slotListener;

        #endregion

        #region Public Properties

        /// <summary>
        /// The events start with empty delegates, so they can be raised without null checks even
        /// when nothing is subscribed.
        /// </summary>
        public event Action ProgressUpdate = delegate { };
        public event Action EndFeature = delegate { };
        public DateTime UpdateTime { get; private set; }
        public List<string> SessionMachines { get; } = new List<string>();
        public event Action<SnowflakesReceivedArgs> SnowflakesReceived = delegate { };

        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("XmasMagic"), false);
        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("XmasMagic");
        /// <summary>
        /// True when no patch exists for the feature, or when the existing patch is ready.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("XmasMagic") || _featurePatchManager.IsPatchReady("XmasMagic");

        #endregion

        public XmasMagicManager(XmasMagicApiService apiService,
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
            _endPromotionTimer.Setup(1000, 1000, EndPromotionTimerOnElapsedAsync);
            // Spin results start reaching this manager as soon as it is constructed.
            _slotListener = new XmasMagicSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        /// <summary>
        /// Only fetches while nothing is cached. Once a state exists, updates come from spins,
        /// explicit calls and the end timer instead.
        /// </summary>
        private async Task OnUpdateTimerElapsed()
        {
            if (Enabled && State == null)
            {
                await Refresh().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Does nothing until the remaining time reaches zero. For example, a countdown of 5000 ms
        /// fetched at 12:00:00 gives -0.2 s at a tick at 12:00:05.2, and this branch runs.
        /// </summary>
        private async Task EndPromotionTimerOnElapsedAsync()
        {
            try
            {
                if (State?.TimeToEnd != null)
                {
                    if (TimeToEnd.TotalSeconds <= 0)
                    {
                        // The timer is stopped first, so later ticks can't start a second refresh
                        // while this one awaits. It is only started again when the refreshed state
                        // still has time left; after the end is announced it stays stopped. If the
                        // refresh fails, State is unchanged, the time is still zero, and the end
                        // is announced.
                        _endPromotionTimer.Stop();
                        await Refresh().ConfigureAwait(false);
                        // The refreshed state may extend the promotion, in which case the end is
                        // not announced and the timer is started again.
                        if (TimeToEnd.TotalSeconds <= 0) //Just to be sure timer works right
                        {
                            EndFeature();
                            ShowEndPromotionPopup();
                        }
                        else
                        {
                            _endPromotionTimer.Start();
                        }
                    }
                }
            }
            catch (ServerException) { } //Ignoring ServerExceptions
            catch (NoInternetException) { } //Ignoring NoInternetExceptions
        }

        /// <summary>
        /// Queues the popup behind any running flow. If the coordinator reports that it did not
        /// schedule it, the flow is executed at once.
        /// </summary>
        public async Task ShowEndPromotionPopup()
        {
            var flowDescription = new FlowDescription("xmas_magic_end_promotion",
                new FlowActionDescription("xmas_magic_end_promotion"));
            bool scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
            if (!scheduled)
                await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
        }

        public bool ShowTimer => _clientProperties.Get("xmas_magic.showTimer", true);
        /// <summary>
        /// Zero when no state is cached or when the total is null.
        /// </summary>
        public double Qb => State?.TotalQualifyBet ?? 0;
        /// <summary>
        /// Requires the feature flag, a bundle that is ready or allowed to download, and a ready
        /// patch. Most network methods check this first and clear cached state once it turns false.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;
        public bool FeatureCheckerEnabled => _clientProperties.Get("features.xmas_magic.enabled", false);

        public XmasMagicStateDTO State { get; private set; }
        public Dictionary<double, string> BetChances { get; private set; }

        /// <summary>
        /// Adds the server's remaining milliseconds to the fetch time and subtracts the current
        /// local time. Example: 90000 ms fetched at 10:00:00, read at 10:00:30, gives 60 s. The
        /// result turns negative once that moment has passed. It is zero when there is no state or
        /// the countdown is null or not positive, because comparing null with 0 is false.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                lock (_updateTimeLocker)
                {
                    if (State?.TimeToEnd > 0)
                    {
                        return UpdateTime.AddMilliseconds((long) State.TimeToEnd) - DateTime.Now;
                    }

                    return TimeSpan.Zero;
                }
            }
        }
        public int TutorialStepDuration => _clientProperties.Get("features.xmas_magic.tutorial.stepDuration",
            4000);


        public bool IsFeatureOpened { get; set; }

        /// <summary>
        /// Sums every chip type in the given state, not in the cached one. Returns 0 when the
        /// feature is disabled or the state has no chip map.
        /// </summary>
        public int GetSnowflakesCount(XmasMagicStateDTO state)
        {
            if (!Enabled)
                return 0;
            if (state?.Chips == null)
                return 0;
            return state.Chips.Values.Sum();
        }

        /// <summary>
        /// Adds each piggy count to the matching chip type and creates the types that are missing.
        /// Example: {CHIP_1:3} plus {CHIP_1:2, CHIP_2:1} gives {CHIP_1:5, CHIP_2:1}. State must
        /// already be loaded; nothing changes when it has no chip map. ProgressUpdate is raised
        /// after the lock is released.
        /// </summary>
        public void CollectPiggyChips(Dictionary<string, int> piggyChips)
        {
            if (State.Chips == null) return;
            lock (_syncLock)
            {
                foreach (var chip in piggyChips)
                {
                    if (State.Chips.ContainsKey(chip.Key))
                    {
                        var newValue = State.Chips[chip.Key] + chip.Value;
                        State.Chips[chip.Key] = newValue;
                    }
                    else
                    {
                        State.Chips.Add(chip.Key, chip.Value);
                    }
                }
            }

            ProgressUpdate();
        }

        /// <summary>
        /// When disabled, clears the cache and notifies only if a state existed. Otherwise the
        /// fetched state replaces the cache whole, stamped with the current time. No-internet
        /// errors are ignored and other failures are logged; in both cases the old state is kept
        /// and nothing is thrown to the caller.
        /// </summary>
        public async Task Refresh()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return;
            }
            try
            {
                var response = (await _apiService.GetCurrentState(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false));

                lock (_updateTimeLocker)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                }
                ProgressUpdate();
            }
            catch (NoInternetException) { } //Ignoring NoInternetExceptions
            catch (ServerException e)
            {
                Log.Error("Error on $Refresh XmasMagicManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on Refresh XmasMagicManager", e);
            }
        }

        /// <summary>
        /// On a non-null result, clears the daily free chip fields and takes the server's chip
        /// totals. UpdateTime is left as it is because the countdown is not replaced. If no state
        /// is cached, the result is dropped but ProgressUpdate still fires.
        /// </summary>
        public async Task CollectDailyBonus()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return;
            }
            try
            {
                var result = await _apiService.CollectDailyBonus(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
                if (result != null)
                {
                    lock (_syncLock)
                    {
                        if (State != null)
                        {
                            State.DailyFreeChipType = null;
                            State.DailyFreeChips = null;
                            State.Chips = result.Chips;
                        }
                    }

                    ProgressUpdate();
                }
            }
            catch (NoInternetException) { } //Ignoring NoInternetExceptions
            catch (ServerException e)
            {
                Log.Error("Error on $CollectDailyBonus XmasMagicManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on CollectDailyBonus XmasMagicManager", e);
            }
        }

        /// <summary>
        /// Asks for progress with chip type CHIP_1, the same type that ProcessNewSnowflakes
        /// credits. Replaces the cache with the returned state and returns only the progress part.
        /// Callers must handle null, which comes back when the feature is disabled or any error
        /// occurs.
        /// </summary>
        public async Task<XmasMagicProgressResultDTO> Progress()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return null;
            }

            try
            {
                var progressResult = await _apiService.ProgressWithState(new XmasMagicProgressRequest {Session = _sessionHolder.SessionToken, TypeOfChip = "CHIP_1"}).ConfigureAwait(false);
                lock (_updateTimeLocker)
                {
                    State = progressResult.State;
                    UpdateTime = DateTime.Now;
                }
                ProgressUpdate();
                return progressResult.Progress;
            }
            catch (NoInternetException) { } //Ignoring NoInternetExceptions
            catch (ServerException e)
            {
                Log.Error("Error on Progress XmasMagicManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on Progress XmasMagicManager", e);
            }

            return null;
        }

        /// <summary>
        /// Copies only TotalQualifyBet into the cached state and leaves the rest and UpdateTime
        /// untouched. Raises no ProgressUpdate, so listeners see the new Qb at the next
        /// notification. Does nothing until a state has been loaded.
        /// </summary>
        public async Task UpdateQB()
        {
            if (!Enabled) return;
            if (State == null) return;
            try
            {
                var response = await _apiService.GetCurrentState(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
                State.TotalQualifyBet = response.TotalQualifyBet;
            }
            catch (NoInternetException) { } //Ignoring NoInternetExceptions
            catch (ServerException e)
            {
                Log.Error("Error on UpdateQB XmasMagicManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on UpdateQB XmasMagicManager", e);
            }
        }

        /// <summary>
        /// Follows the same disable-then-replace pattern as Refresh, with the server's new cycle
        /// state taking over the cache.
        /// </summary>
        public async Task StartNextCycle()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    ProgressUpdate();
                }
                return;
            }
            try
            {
                var response = await _apiService.StartNextCycle(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
                lock (_updateTimeLocker)
                {
                    UpdateTime = DateTime.Now;
                    State = response;
                }
                ProgressUpdate();
            }
            catch (NoInternetException) { } //Ignoring NoInternetExceptions
            catch (ServerException e)
            {
                Log.Error("Error on $StartNextCycle $XmasMagicManager", e);
            }
            catch (Exception e)
            {
                Log.Error("Error on $StartNextCycle $XmasMagicManager", e);
            }
        }

        /// <summary>
        /// Credits spin snowflakes to CHIP_1 and merges piggy-bank changes. Returns false and
        /// raises no event when there is no state, the time is over, the amount is not positive, or
        /// the headline differs. Example: CHIP_1 at 4 with amount 3 becomes 7.
        /// </summary>
        public bool ProcessNewSnowflakes(int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate)
        {
            lock (_syncLock)
            {
                var snowflakeType = "CHIP_1";

                if (State == null || TimeToEnd.TotalSeconds <= 0 || amount <= 0 || State.HeadlineName != ServerFeatureName)
                    return false;

                // Creates the chip map when the state arrived without one.
                State.Chips = State.Chips ?? new Dictionary<string, int>();
                if (State.Chips.ContainsKey(snowflakeType))
                {
                    State.Chips[snowflakeType] += amount;
                }
                else
                {
                    State.Chips[snowflakeType] = amount;
                }

                if (piggyUpdate != null && State.HeadlinePiggyBankInfo != null)
                {
                    // Collectibles without a chipType parameter are skipped. The others match an
                    // existing collectible that has the same key and value. A match gets its
                    // amounts overwritten rather than added to; an unmatched collectible is
                    // appended.
                    foreach (var collectibleFromUpdate in piggyUpdate.AllCollectibles)
                    {
                        var collectedChipType = collectibleFromUpdate.CurrencyParams.FirstOrDefault(x => x.Key == "chipType");

                        if (collectedChipType == null)
                        {
                            continue;
                        }

                        var existedCollectible = State.HeadlinePiggyBankInfo.State.Collectibles.FirstOrDefault(x =>
                            x.CurrencyParams.Any(p => p.Key == collectedChipType.Key && p.Value == collectedChipType.Value));

                        if (existedCollectible == null)
                        {
                            State.HeadlinePiggyBankInfo.State.Collectibles.Add(collectibleFromUpdate);
                        }
                        else
                        {
                            existedCollectible.Amount = collectibleFromUpdate.Amount;
                            existedCollectible.PromoAmount = collectibleFromUpdate.PromoAmount;
                        }
                    }
                }
            }

            // Raised outside the lock. PiggyCollected is true whenever an update was passed, even
            // if the state had no piggy info to merge it into.
            SnowflakesReceived(new SnowflakesReceivedArgs()
            {
                Amount = amount,
                PiggyCollected = piggyUpdate != null,
            });

            return true;
        }

        /// <summary>
        /// Subtracts 2000 ms from the challenge countdown and measures from the manager's last
        /// fetch time, so the challenge should come from that same fetch. Example: 10000 ms fetched
        /// at 12:00:00 ends at 12:00:08, leaving 5 s at 12:00:03. A null countdown, or one of 2000
        /// ms or less, gives zero.
        /// </summary>
        public TimeSpan GetChipChallengeTimeToEnd(CashInVegasChipChallengeDTO challenge)
        {
            var adjustment = 2000; //it needed to start timer in 1-digit number and end it in 0.
            var endTime = challenge.TimeToEnd.GetValueOrDefault() - adjustment;
            if (endTime <= 0)
                return TimeSpan.Zero;

            return UpdateTime.AddMilliseconds(endTime) - DateTime.Now;
        }

        public DateTime ChipChallengeShownLastTime { get; set; }
        public int RewardPopupDelayBeforeFlyingCoinsMilliseconds => _clientProperties.Get("xmas_magic.rewardPopupDelayBeforeFlyingCoinsMilliseconds", 1500);
        public bool UseChipsInProgress { get; set; }

        /// <summary>
        /// Builds a key from campaign, map index and rounded-up challenge end; for example campaign
        /// 7, map 1 and end 2.3 give "7.1.3". The first call for a step stores the key and returns
        /// false, and later calls return true. Only the latest key is stored, so returning to an
        /// earlier step returns false again. State must be loaded.
        /// </summary>
        public async Task<bool> ChallengeEndTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = challenge.MapIndex.GetValueOrDefault();
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());

            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var lastChallengeEndTooltipShown = _storedProperties.GetClientProperty<string>("xmas_magic.challengeEndTooltipShown", string.Empty);

            var challengeEndTooltipShown = lastChallengeEndTooltipShown == currentChallengeStep;
            if (challengeEndTooltipShown)
                return true;

            await _storedProperties.SaveProperty("xmas_magic.challengeEndTooltipShown", currentChallengeStep).ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Unlike the end tooltip, the middle part of the key is the rounded-up challenge start. It
        /// is stored under its own property, so this tooltip is tracked independently.
        /// </summary>
        public async Task<bool> ChallengeKeepTrackTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());

            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var keepTrackTooltipShown = _storedProperties.GetClientProperty<string>("xmas_magic.keepTrackTooltipShown", string.Empty);

            var challengeTooltipShown = keepTrackTooltipShown == currentChallengeStep;
            if (challengeTooltipShown)
                return true;

            await _storedProperties.SaveProperty("xmas_magic.keepTrackTooltipShown", currentChallengeStep).ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Same first-call-false pattern under a separate property, so each warning is reported
        /// once per campaign, start and end.
        /// </summary>
        public async Task<bool> ChallengeFirstWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());

            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var firstWarningTooltipShown = _storedProperties.GetClientProperty<string>("xmas_magic.firstChallengeWarningTooltipShown", string.Empty);

            var challengeWarningTooltipShown = firstWarningTooltipShown == currentChallengeStep;
            if (challengeWarningTooltipShown)
                return true;

            await _storedProperties.SaveProperty("xmas_magic.firstChallengeWarningTooltipShown", currentChallengeStep).ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Uses its own property, separate from the first warning, so both warnings can each return
        /// false once for the same step.
        /// </summary>
        public async Task<bool> ChallengeSecondWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());

            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            var secondWarningTooltipShown = _storedProperties.GetClientProperty<string>("xmas_magic.secondChallengeWarningTooltipShown", string.Empty);

            var challengeWarningTooltipShown = secondWarningTooltipShown == currentChallengeStep;
            if (challengeWarningTooltipShown)
                return true;

            await _storedProperties.SaveProperty("xmas_magic.secondChallengeWarningTooltipShown", currentChallengeStep).ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Stops both timers and unregisters the listener, so no ticks or spin callbacks reach the
        /// manager afterwards.
        /// </summary>
        public void Dispose()
        {
            _updateTimer?.Stop();
            _endPromotionTimer?.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Forwards spin results from the slot watcher to the manager for all three spin kinds.
        /// </summary>
        private class XmasMagicSlotListener : SlotsApiListenerBase
        {
            private readonly XmasMagicManager _featureManager;

            public XmasMagicSlotListener(XmasMagicManager featureManager)
            {
                _featureManager = featureManager;
            }

            /// <summary>
            /// Uses the same condition as the spin handlers: results that carry chips for this
            /// headline.
            /// </summary>
            public override bool NeedToWait<T>(SpinResultResponse<T> result)
            {
                return result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _featureManager.ServerFeatureName;
            }

            /// <summary>
            /// A null amount becomes 0, which ProcessNewSnowflakes rejects. Refresh is started
            /// without being awaited, so the handler returns at once; Refresh catches its own
            /// errors.
            /// </summary>
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _featureManager.ServerFeatureName)
                {
                    _featureManager.ProcessNewSnowflakes(result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                }

                if (result.CapsuleModeInfo != null)
                {
                    _featureManager.Refresh();
                }

                return Task.FromResult(true);
            }

            /// <summary>
            /// Tutorial spins are credited the same way before the base handling runs.
            /// </summary>
            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _featureManager.ServerFeatureName)
                {
                    _featureManager.ProcessNewSnowflakes(result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                }

                if (result.CapsuleModeInfo != null)
                {
                    _featureManager.Refresh();
                }

                return base.OnTutorialSpin(request, result);
            }

            /// <summary>
            /// Modular spins go through the same credit and refresh checks before the base handling
            /// runs.
            /// </summary>
            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _featureManager.ServerFeatureName)
                {
                    _featureManager.ProcessNewSnowflakes(result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                }

                if (result.CapsuleModeInfo != null)
                {
                    _featureManager.Refresh();
                }

                return base.OnModularSpin(request, result);
            }
        }
    }
}
