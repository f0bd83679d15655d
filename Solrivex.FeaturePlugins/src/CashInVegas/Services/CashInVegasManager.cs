/*
 * Keeps the client-side copy of a chip-collecting headline feature's server state and keeps it
 * current from three sources: explicit API calls, a background timer and slot spin responses. All
 * reads and writes of the shared state object go through one lock, and each change raises
 * InfoUpdated or ChipReceived so that listeners can redraw. Refresh, RestartChallenge and UseChips
 * replace or patch that state from the server. The nested slot listener feeds chips won on spins
 * into ProcessNewChips. Remaining-time values are computed from server millisecond counters
 * measured against UpdateTime, so UpdateTime must be set whenever the state is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Cashinvegas;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;

namespace Solrivex.FeaturePlugins.CashInVegas.Services
{
    public class CashInVegasManager : ICashInVegasManager, IHeadlineManagerWithPiggy, IRefreshService, IDisposable
    {
        /// <summary>
        /// One logger for the class, used only to record server, parse and config errors that the
        /// async methods catch and then swallow.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CashInVegasManager");
        
        public List<string> SessionMachines { get; } = new List<string>();

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nothing has subscribed.
        /// </summary>
        public event Action<ChipReceivedArgs> ChipReceived = a => { };
        public event Action<bool> InfoUpdated = a => { };
        
        protected readonly CashinvegasApiService _apiService;
        protected readonly ISessionHolder _sessionHolder;
        protected readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IStoredProperties _storedProperties;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Latest server state, or null when the feature is off or not loaded; it is replaced whole
        /// by Refresh and RestartChallenge and patched in place elsewhere, always under _syncLock.
        /// </summary>
        protected CashInVegasStateDTO _state;
        /// <summary>
        /// Guards _state; C# locks are reentrant, so code holding it may still read ChipCount,
        /// State or TimeToEnd, which take the same lock again.
        /// </summary>
        protected readonly object _syncLock = new object();
        private CashInVegasSlotListener _slotListener;

        public CashInVegasManager(
            CashinvegasApiService apiService,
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

            _timer = timer;
            // The timer calls OnRefreshTimerElapsed on a 30000 ms schedule; it is stopped in
            // Dispose.
            _timer.Setup(30000, 30000, OnRefreshTimerElapsed, true);

            // The listener holds a reference back to this manager and is registered here, so spin
            // results start flowing in as soon as the object is built; Dispose unregisters it.
            _slotListener = new CashInVegasSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        /// <summary>
        /// The timer only fetches state while it is missing: once a state is loaded, later updates
        /// come from spins and explicit calls rather than from polling.
        /// </summary>
        private async Task OnRefreshTimerElapsed()
        {
            if (!Enabled || State != null)
            {
                return;
            }

            await Refresh().ConfigureAwait(false);
        }
        
        /// <summary>
        /// Derived classes can override these names to point the same logic at a different feature
        /// flag, resource bundle and server headline.
        /// </summary>
        protected virtual string FeatureName => "features.cash_in_vegas.enabled";
        protected virtual string DownloadableBundleName => "CashInVegas";
        protected virtual string BackgroundRefreshActionName => "cash_in_vegas.background_refresh_start";
        protected virtual string ServerFeatureName => "CASH_IN_VEGAS_HEADLINE";

        /// <summary>
        /// Returns the daily free chip type that was pending before collection, or null if the call
        /// fails, returns null, or no state is loaded yet.
        /// </summary>
        public async Task<string> CollectDailyChips()
        {
            string chipType = null;
            try
            {
                var result = await _apiService.CollectDailyBonus(new BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                }).ConfigureAwait(false);

                if (result != null)
                {
                    lock (_syncLock)
                    {
                        // The pending daily fields are cleared so the daily reward is not offered
                        // again, and the chip counts are taken whole from the server response.
                        if (_state != null)
                        {
                            chipType = _state.DailyFreeChipType;
                            _state.DailyFreeChipType = null;
                            _state.DailyFreeChips = null;
                            _state.Chips = result.Chips;
                        }
                    }
                    
                    
                    // Raised even when _state was null and nothing was changed locally.
                    InfoUpdated(true);
                }
            }
            catch (NoInternetException)
            {
                // ignored
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collecting daily Cash In Vegas chips", e);
                // ignored
            }

            return chipType;
        }
        
        public Task RefreshHeadline() => Refresh();
        
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper => State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper;
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo => State?.HeadlinePiggyBankInfo;

        /// <summary>
        /// Merges piggy bank chips into the current counts by key, e.g. Chips {"a":2} plus
        /// {"a":3,"b":1} gives {"a":5,"b":1}; nothing happens and no event is raised when Chips is
        /// null.
        /// </summary>
        public void CollectPiggyChips(Dictionary<string, int> piggyChips)
        {
            if (_state.Chips != null)
            {
                lock (_syncLock)
                {
                    foreach (var chip in piggyChips)
                    {
                        if (_state.Chips.ContainsKey(chip.Key))
                        {
                            var amount = _state.Chips[chip.Key] + chip.Value;
                            _state.Chips[chip.Key] = amount;
                        }
                        else
                        {
                            _state.Chips.Add(chip.Key, chip.Value);
                        }
                    }
                    
                }
                InfoUpdated(true);
            }
        }

        /// <summary>
        /// On success, caches the bet-to-chip map in BetChances, using an empty map when the server
        /// returns null. On network or server failure it returns a fresh empty map and leaves
        /// BetChances as it was.
        /// </summary>
        public async Task<Dictionary<double, string>> RefreshBetChancesForChips()
        {
            try
            {
                var result = await _apiService.GetCurrentChipWinConfig(new BaseRequest()
                {
                    Session = _sessionHolder.SessionToken
                }).ConfigureAwait(false);
                
                BetChances = result?.HighestChipPerBet ?? new Dictionary<double, string>();
                return BetChances;
            }
            catch (Exception e) when (e is NoInternetException || e is ServerException || e is ParseException)
            {
                return new Dictionary<double, string>();
            }
        }

        public bool HasSpinsInCurrentRound { get; set; }
        public Dictionary<double, string> BetChances { get; private set; }

        /// <summary>
        /// Smallest bet key in BetChances, e.g. keys {0.5, 2.0} give 0.5; 0 when the map is null or
        /// empty.
        /// </summary>
        public double Qb => BetChances == null || !BetChances.Any() ? 0 : BetChances.Keys.Min();

        /// <summary>
        /// Reloads state when the feature is usable and the user is authorized; otherwise clears
        /// the state. Listeners always get InfoUpdated unless an exception was caught or the server
        /// named another headline.
        /// </summary>
        public async Task Refresh()
        {
            try
            {
                if (Enabled && _authorizationHolder.GetAuthorizationKey() != null)
                {
                    var res = await _apiService.GetCurrentState(new BaseRequest()
                    {
                        Session = _sessionHolder.SessionToken
                    }).ConfigureAwait(false);

                    // A state for a different headline is ignored and leaves the current state
                    // untouched; a null response falls through and clears the state.
                    if (res != null && res.HeadlineName != ServerFeatureName)
                    {
                        return;
                    }

                    var chipWasCollected = false;
                    lock (_syncLock)
                    {
                        // ChipCount is read before and after the swap so listeners learn whether
                        // the total grew, e.g. 3 before and 5 after reports true.
                        var prevChipCount = ChipCount;
                        _state = res;
                        var newChipCount = ChipCount;
                        chipWasCollected = newChipCount > prevChipCount;
                    }
                    UpdateTime = DateTime.Now;
                    InfoUpdated(chipWasCollected);
                }
                else
                {
                    // When the flag is on but the bundle, patch or authorization is not ready, the
                    // state is still requested, but the response is discarded.
                    if (FeatureCheckerEnabled)
                    {
                        await _apiService.GetCurrentState(new BaseRequest()
                        {
                            Session = _sessionHolder.SessionToken
                        }).ConfigureAwait(false);
                    }
                    
                    lock (_syncLock)
                    {
                        _state = null;
                    }
                    UpdateTime = DateTime.Now;
                    InfoUpdated(false);
                }
            }
            catch (NoInternetException)
            {
                // ignored
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh Cash In Vegas state", e);
                // ignored
            }
        }

        /// <summary>
        /// Spends a chip on the server. Exceptions are not caught here and reach the caller. The
        /// user is updated first, then the saved used-chips property is reset to an empty string,
        /// then the local state is patched.
        /// </summary>
        public async Task<CashInVegasProgressResultDTO> UseChips(ChipType chip)
        {
            var result = await _apiService.Progress(new CashInVegasProgressRequest
            {
                TypeOfChip = chip.GetDescription(),
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            await UpdateUser(result).ConfigureAwait(false);
            await _storedProperties.SaveProperty("cash_in_vegas.used_chips", "", BelongsTo.User);

            UpdateState(result);
            UpdateTime = DateTime.Now;
            InfoUpdated(false);

            return result;
        }
        
        /// <summary>
        /// Unlike UseChips, the local state is not patched here; the user is updated only when the
        /// progress carries step results.
        /// </summary>
        public async Task<CashInVegasProgressResultWithStateDTO> ProgressWithState(ChipType chip)
        {
            var result = await _apiService.ProgressWithState(new CashInVegasProgressRequest
            {
                TypeOfChip = chip.GetDescription(),
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);
            
            if (result.Progress?.StepResults != null && result.Progress.StepResults.Count > 0)
            {
                await UpdateUser(result.Progress).ConfigureAwait(false);
            }

            await _storedProperties.SaveProperty("cash_in_vegas.used_chips", "",
                BelongsTo.User);

            UpdateTime = DateTime.Now;
            InfoUpdated(false);

            return result;
        }

        /// <summary>
        /// Asks the server for a fresh state and replaces the local one. Returns null on a caught
        /// failure, and in that case the current state is kept.
        /// </summary>
        public async Task<CashInVegasStateDTO> RestartChallenge()
        {
            CashInVegasStateDTO result = null;
            try
            {
                result = await _apiService
                    .InitializeState(new BaseRequest
                    {
                        Session = _sessionHolder.SessionToken
                    }).ConfigureAwait(false);

                bool chipWasCollected = false;
                lock (_syncLock)
                {
                    var prevChipCount = ChipCount;
                    _state = result;
                    // UpdateTime is set inside the lock, together with the swap, so time-left
                    // values never pair the new state with an old timestamp.
                    UpdateTime = DateTime.Now;
                    var newChipCount = ChipCount;
                    chipWasCollected = newChipCount > prevChipCount;
                }
                InfoUpdated(chipWasCollected);
            }
            catch (NoInternetException)
            {
                // ignored
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on restart Cash In Vegas", e);
                // ignored
            }

            return result;
        }

        /// <summary>
        /// A grand prize reward takes precedence as the source of the updated user. Otherwise the
        /// user from the last step result is used, e.g. with three step results the one at index 2.
        /// </summary>
        public async Task UpdateUser(CashInVegasProgressResultDTO result)
        {
            if (result.GrandPrizeReward != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(result.GrandPrizeReward.UpdatedUser?.User).ConfigureAwait(false);
            }
            else if (result?.StepResults != null && result.StepResults.Count > 0)
            {
                var user = result.GrandPrizeReward?.UpdatedUser?.User ?? result.StepResults[result.StepResults.Count - 1].UpdatedUser.User;
                await _userInfoHolder.UpdateUserInfoSafe(user).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Copies map position, chips, round flag and chip challenges from a progress result onto
        /// the existing state; it does nothing if either the result or the state is null.
        /// </summary>
        protected virtual void UpdateState(CashInVegasProgressResultDTO result)
        {
            lock (_syncLock)
            {
                if (result == null || _state == null)
                {
                    return;
                }

                _state.MapIndex = result.MapIndex;
                _state.MapProgress = result.MapProgress;
                _state.Chips = result.Chips;
                _state.RoundFinished = result.RoundFinished;
                _state.ChipChallenges = result.ChipChallenges;
            }
        }

        public DateTime UpdateTime { get; protected set; }

        private bool FeatureCheckerEnabled => _clientProperties.Get(FeatureName, false);

        /// <summary>
        /// Usable only when the client flag is on, the resource bundle is ready or marked to
        /// download, and the feature patch is either absent or ready.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;

        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName(DownloadableBundleName), false);
        
        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady(DownloadableBundleName);

        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("CashInVegas") || _featurePatchManager.IsPatchReady("CashInVegas");

        /// <summary>
        /// Returns the same object the manager mutates, not a copy, so callers see later in-place
        /// changes.
        /// </summary>
        public CashInVegasStateDTO State
        {
            get
            {
                lock (_syncLock)
                {
                    return _state;
                }
            }
        }

        /// <summary>
        /// Sum of all chip counts, e.g. {"a":2,"b":3} gives 5; 0 when disabled, when there is no
        /// state or when there are no chips.
        /// </summary>
        public int ChipCount => Enabled ? State?.Chips?.Values.Sum() ?? 0 : 0;
        public int HighlightWheelEverySeconds => _clientProperties.Get("cash_in_vegas.highlightWheelEverySeconds", 3);

        /// <summary>
        /// Chips are keyed by the enum's description string, so the lookup converts the type with
        /// GetDescription first.
        /// </summary>
        public int GetChipCount(ChipType type)
        {
            if (!Enabled)
            {
                return 0;
            }
            
            var chips = State?.Chips;
            if (chips == null || !chips.ContainsKey(type.GetDescription()))
            {
                return 0;
            }

            return chips[type.GetDescription()];
        }

        /// <summary>
        /// The server's TimeToEnd is milliseconds left at UpdateTime. With a TimeToEnd of 60000 and
        /// a read 20 s after UpdateTime, this gives 40 s. The value goes negative once the time has
        /// passed, and it is zero when there is no state or no positive time.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                var state = State;
                if (state == null || state.TimeToEnd.GetValueOrDefault() <= 0)
                {
                    return TimeSpan.Zero;
                }

                return UpdateTime.AddMilliseconds(state.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
            }
        }

        /// <summary>
        /// Adds chips won on a spin and merges any piggy bank update. It returns false and changes
        /// nothing when no state is loaded, the event has ended, the amount is not positive, or the
        /// state belongs to another headline.
        /// </summary>
        public bool ProcessNewChips(string chipType, int amount, HeadlinePiggyBankUpdateInfoDTO piggyUpdate)
        {
            lock (_syncLock)
            {
                if (_state == null || TimeToEnd.TotalSeconds <= 0 || amount <= 0 || _state.HeadlineName != ServerFeatureName)
                {
                    return false;
                }

                // A missing chip map is created so the first chip of a campaign can be stored,
                // e.g. amount 2 of a new type gives {type: 2}.
                _state.Chips = _state.Chips ?? new Dictionary<string, int>();
                if (_state.Chips.ContainsKey(chipType))
                {
                    _state.Chips[chipType] = _state.Chips[chipType] + amount;
                }
                else
                {
                    _state.Chips[chipType] = amount;
                }

                if (piggyUpdate != null && _state.HeadlinePiggyBankInfo != null)
                {
                    ProcessPiggyChips(piggyUpdate);
                    // Both the piggy bank collectibles and its current amount are updated only
                    // when the state already carries piggy bank info.
                    _state.HeadlinePiggyBankInfo.State.CurrentAmount = piggyUpdate.CurrentAmount;
                }
            }
            
            // The event is raised after the lock is released, so handlers that read State or
            // ChipCount see the new counts.
            var args = new ChipReceivedArgs
            {
                ChipType = chipType.GetValueFromDescription<ChipType>(),
                Amount = amount,
                PiggyCollected = piggyUpdate != null
            };
            ChipReceived(args);

            return true;
        }

        /// <summary>
        /// For each incoming collectible with a "chipType" parameter, finds a stored collectible
        /// that has the same parameter key and value. It overwrites that one's Amount and
        /// PromoAmount, or appends the incoming one when no match exists. Collectibles without the
        /// parameter are skipped. Callers must hold _syncLock.
        /// </summary>
        private void ProcessPiggyChips(HeadlinePiggyBankUpdateInfoDTO piggyUpdate)
        {
            foreach (var collectible in piggyUpdate.AllCollectibles)
            {
                var collectedChipType = collectible.CurrencyParams.FirstOrDefault(x => x.Key == "chipType");
                if (collectedChipType == null)
                {
                    continue;   
                }
                
                var existingStateCollectible =
                    _state.HeadlinePiggyBankInfo.State.Collectibles.FirstOrDefault(x =>
                        x.CurrencyParams.Any(p => p.Key == collectedChipType.Key && p.Value == collectedChipType.Value));

                if (existingStateCollectible == null)
                {
                    _state.HeadlinePiggyBankInfo.State.Collectibles.Add(collectible);
                }
                else
                {
                    existingStateCollectible.Amount = collectible.Amount;
                    existingStateCollectible.PromoAmount = collectible.PromoAmount;
                }
            }
        }

        /// <summary>
        /// Takes 2000 ms off the challenge's remaining time before measuring from UpdateTime, so a
        /// TimeToEnd of 5000 ends 3000 ms after UpdateTime; 2000 or less gives zero at once.
        /// </summary>
        public TimeSpan GetChipChallengeTimeToEnd(CashInVegasChipChallengeDTO challenge)
        {
            var timeToEndMs = challenge.TimeToEnd.GetValueOrDefault() - 2000;
            if (timeToEndMs <= 0)
            {
                return TimeSpan.Zero;
            }

            return UpdateTime.AddMilliseconds(timeToEndMs) - DateTime.Now;
        }
        
        public DateTime ChipChallengeShownLastTime { get; set; }
        public bool IsFeatureOpened { get; set; }
        
        public bool UseChipsInProgress { get; set; }

        /// <summary>
        /// Returns false the first time it is called for a given campaign, map and step key, and
        /// saves that key; later calls with the same key return true. Only the last key is kept, so
        /// a different challenge overwrites it.
        /// </summary>
        public async Task<bool> ChallengeEndTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = challenge.MapIndex.GetValueOrDefault();
            // The step index is rounded up, e.g. a ChallengeEnd of 2.3 gives 3, so the key is
            // "{campaign}.{map}.3".
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            
            var lastChallengeEndTooltipShown = _storedProperties.GetClientProperty("cash_in_vegas.lastChallengeEndTooltipShown", string.Empty);
            var challengeEndTooltipShown = lastChallengeEndTooltipShown == currentChallengeStep;
            
            if (challengeEndTooltipShown) return true;

            await _storedProperties.SaveProperty("cash_in_vegas.lastChallengeEndTooltipShown", currentChallengeStep,
                    BelongsTo.User)
                .ConfigureAwait(false);
            
            return false;
        }

        /// <summary>
        /// Same show-once check as above under its own stored key, but the middle part of the key
        /// is the rounded-up ChallengeStart rather than MapIndex.
        /// </summary>
        public async Task<bool> ChallengeKeepTrackTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            
            var keepTrackTooltipShown = _storedProperties.GetClientProperty("cash_in_vegas.keepTrackTooltipShown", string.Empty);
            var challengeTooltipShown = keepTrackTooltipShown == currentChallengeStep;
            if (challengeTooltipShown) return true;

            await _storedProperties.SaveProperty("cash_in_vegas.keepTrackTooltipShown", currentChallengeStep,
                    BelongsTo.User)
                .ConfigureAwait(false);

            return false;
        }

        /// <summary>
        /// Show-once check for the first warning tooltip, keyed by campaign plus rounded-up
        /// challenge start and end, e.g. start 1.2 and end 3.7 give "{campaign}.2.4".
        /// </summary>
        public async Task<bool> ChallengeFirstWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            
            var firstWarningTooltipShown = _storedProperties.GetClientProperty("cash_in_vegas.firstWarningTooltipShown", string.Empty);
            var challengeWarningTooltipShown = firstWarningTooltipShown == currentChallengeStep;
            if (challengeWarningTooltipShown) return true;
            
            await _storedProperties.SaveProperty("cash_in_vegas.firstWarningTooltipShown", currentChallengeStep,
                    BelongsTo.User)
                .ConfigureAwait(false);

            return false;
        }

        /// <summary>
        /// Show-once check for the second warning tooltip, using the same key format as the first
        /// warning but a separate stored property, so each tooltip is tracked on its own.
        /// </summary>
        public async Task<bool> ChallengeSecondWarningTooltipIsShown(CashInVegasChipChallengeDTO challenge)
        {
            var challengeMapIndex = Math.Ceiling(challenge.ChallengeStart.GetValueOrDefault());
            var challengeStepIndex = Math.Ceiling(challenge.ChallengeEnd.GetValueOrDefault());
            var currentChallengeStep = $"{State.CampaignId}.{challengeMapIndex}.{challengeStepIndex}";
            
            var secondWarningTooltipShown = _storedProperties.GetClientProperty("cash_in_vegas.secondWarningTooltipShown", string.Empty);
            var challengeWarningTooltipShown = secondWarningTooltipShown == currentChallengeStep;
            if (challengeWarningTooltipShown) return true;
            
            await _storedProperties.SaveProperty("cash_in_vegas.secondWarningTooltipShown", currentChallengeStep,
                    BelongsTo.User)
                .ConfigureAwait(false);

            return false;
        }

        /// <summary>
        /// Stops the refresh timer and unregisters the spin listener so that neither calls into
        /// this manager any more.
        /// </summary>
        public void Dispose()
        {
            _timer.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }
        
        /// <summary>
        /// Turns slot spin responses into chip updates for the owning manager, using the manager's
        /// ServerFeatureName to ignore spins that report a different headline.
        /// </summary>
        private class CashInVegasSlotListener : SlotsApiListenerBase
        {
            private readonly CashInVegasManager _manager;

            public CashInVegasSlotListener(CashInVegasManager manager)
            {
                _manager = manager;
            }
            
            /// <summary>
            /// Reports that the spin result carries chip info for this headline, using the same
            /// test that the spin handlers use before they add chips.
            /// </summary>
            public override bool NeedToWait<T>(SpinResultResponse<T> result)
            {
                return result.CashInVegasInfo != null
                       && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _manager.ServerFeatureName;
            }
            
            /// <summary>
            /// Adds any chips won, then starts a refresh without awaiting it when the response
            /// includes capsule mode info. Returns a completed task instead of calling the base
            /// handler.
            /// </summary>
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _manager.ServerFeatureName)
                {
                    // The boolean result is discarded; a rejected chip, for example after the
                    // event has ended, is simply dropped.
                    _ = _manager.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                }

                if (result.CapsuleModeInfo != null)
                {
                    _ = _manager.Refresh();
                }
            
                return Task.FromResult(true);
            }

            /// <summary>
            /// Same handling as OnSpin for tutorial spins, but the base handler's task is returned.
            /// </summary>
            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _manager.ServerFeatureName)
                {
                    _ = _manager.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                }

                if (result.CapsuleModeInfo != null)
                {
                    _ = _manager.Refresh();
                }

                return base.OnTutorialSpin(request, result);
            }
            
            /// <summary>
            /// Modular spins carry the same chip and capsule fields and get the same handling, then
            /// defer to the base handler.
            /// </summary>
            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _manager.ServerFeatureName)
                {
                    _ = _manager.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault(), result.CashInVegasInfo.HeadlinePiggyBankUpdateInfo);
                }

                if (result.CapsuleModeInfo != null)
                {
                    _ = _manager.Refresh();
                }
            
                return base.OnModularSpin(request, result);
            }
        }
    }
}
