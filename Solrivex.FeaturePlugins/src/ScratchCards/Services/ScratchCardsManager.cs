/*
 * Keeps the client-side copy of the scratch-cards promotion state in step with the server and
 * tells the UI when it changes. State is loaded by Refresh, StartNextCycle, ScratchCard and
 * CollectRoundReward. Each of these first checks Enabled and, while the feature is off, drops any
 * held state. Two timers drive background work: one loads state only while none is held, and the
 * other watches the countdown to end the feature. A nested slot listener forwards progress from
 * spin results to ProcessProgress, which patches the held state in place and raises
 * ProgressReceived with before and after values.
 */
#region

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.ScratchCards.Exceptions;
using Solrivex.FeaturePlugins.ScratchCards.UI;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ScratchCards;
using Solrivex.Network.Api.ScratchCards.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using JetBrains.Annotations;
using MetroLog;
using Newtonsoft.Json;

#endregion

namespace Solrivex.FeaturePlugins.ScratchCards.Services {

    public class ScratchCardsManager : IScratchCardsManager, IRefreshService, IDisposable {

        /// <summary>
        /// One logger per manager instance, used for failed server calls and rejected scratches.
        /// </summary>
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsManager>();

        private readonly ScratchCardsApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly AppPauseResumeAwareTimer _updateTimer;
        private readonly AppPauseResumeAwareTimer _endPromotionTimer;
        private readonly ISlotApiWatcher _slotApiWatcher;
        /// <summary>
        /// Guards only the three progress fields written in ProcessProgress, not the State
        /// reference itself.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Pairs State with UpdateTime so TimeToEnd never combines a new server countdown with an
        /// old receive time, or the reverse.
        /// </summary>
        private readonly object _updateTimeLocker = new object();
        private readonly IFeaturePatchManager _featurePatchManager;
        /// <summary>
        /// Turns the zero-based card index passed to ScratchCard into the card type string sent to
        /// the server, so only indexes 0 to 3 are valid.
        /// </summary>
        private readonly List<string> _cardMap = new List<string> {
                "CARD_1", "CARD_2", "CARD_3", "CARD_4"
        };
        /// <summary>
        /// When true, responses are built by ScratchCardsExtensions instead of calling the API
        /// service; UpdateQB ignores this flag and always calls the API.
        /// </summary>
        private bool _useFakeData = false;

        /// <summary>
        /// Both events start with an empty handler so they can be invoked without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action ProgressUpdate = () => { };
        public event Action EndFeature = () => { };

        public List<string> SessionMachines { get; } = new List<string>();

        public DateTime UpdateTime { get; private set; }
        /// <summary>
        /// Raised by ProcessProgress with old and new cocktail values; ProgressUpdate is raised
        /// instead when the whole State is replaced.
        /// </summary>
        public event Action<ScratchCardsCocktailsReceivedArgs> ProgressReceived = (a => { });

        public bool ResourceBundleShouldBeDownloaded {
            get {
                // The property key is derived from the bundle name, so it must match the name
                // passed to IsBundleReady below.
                return _clientProperties.Get(
                    WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("ScratchCards"), false);
            }
        }

        public bool IsResourceBundleReady {
            get { return _downloadableResourceManager.IsBundleReady("ScratchCards"); }
        }

        private bool ResourcePatchReady {
            get {
                // A feature with no patch counts as ready, so only a patch that exists and is
                // still pending can block Enabled.
                return !_featurePatchManager.HasPatch("ScratchCards")
                       || _featurePatchManager.IsPatchReady("ScratchCards");
            }
        }

        public ScratchCardsManager(
                ScratchCardsApiService apiService,
                ISessionHolder sessionHolder,
                IClientProperties clientProperties,
                IDownloadableResourceManager downloadableResourceManager,
                AppPauseResumeAwareTimer updateTimer,
                AppPauseResumeAwareTimer endPromotionTimer,
                ISlotApiWatcher slotApiWatcher,
                IFeaturePatchManager featurePatchManager) {
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
            _downloadableResourceManager = downloadableResourceManager;
            _slotApiWatcher = slotApiWatcher;
            _featurePatchManager = featurePatchManager;

            _updateTimer = updateTimer;
            // Registers the minute-scale background refresh; the end-promotion timer below uses
            // 1000 where this one uses 60000.
            _updateTimer.Setup(60000, 60000, OnUpdateTimerElapsed, true);

            _endPromotionTimer = endPromotionTimer;
            _endPromotionTimer.Setup(1000, 1000, EndPromotionTimerOnElapsedAsync, true);
            // The listener holds a reference back to this manager and stays registered until
            // Dispose unregisters it, so spin results keep reaching ProcessProgress until then.
            _slotListener = new ScratchCardsSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
        }

        private async Task OnUpdateTimerElapsed() {
            // Polls only until some state is held; after that, state changes come from user
            // actions, the end-promotion check, or spin progress rather than this timer.
            if (!Enabled ||
                State != null) return;

            await Refresh().ConfigureAwait(false);
        }

        /// <summary>
        /// Runs every second. The timer is stopped before refreshing so later ticks cannot start
        /// more refreshes while one is in flight. EndFeature fires only if the fresh server state
        /// still shows no time left. Network and server failures are swallowed so a tick never
        /// throws. The timer is started again when the fresh state still shows time left.
        /// </summary>
        private async Task EndPromotionTimerOnElapsedAsync() {
            try {
                // Nothing to watch without a server countdown, so a promotion with no TimeToEnd
                // never ends through this timer.
                if (State == null || State.TimeToEnd == null) return;

                if (TimeToEnd.TotalSeconds <= 0) {
                    _endPromotionTimer.Stop();
                    await Refresh().ConfigureAwait(false);
                    if (TimeToEnd.TotalSeconds <= 0) {
                        EndFeature.Invoke();
                    } else {
                        _endPromotionTimer.Start();
                    }
                }
            }
            catch (ServerException) {
            }
            catch (NoInternetException) {
            }
        }


        /// <summary>
        /// Each of these settings is read from client properties on every access, with the second
        /// argument used as its default, so a property change is seen on the next read.
        /// </summary>
        public bool ShowTimer {
            get { return _clientProperties.Get("scratch_cards.showTimer", true); }
        }

        public int TutorialStepDuration {
            get { return _clientProperties.Get("features.scratch_cards.tutorial.stepDuration", 4000); }
        }

        public int ProgressDuration {
            get { return _clientProperties.Get("scratch_cards.progressDuration.ms", 10000); }
        }

        public int TimerDuration {
            get { return _clientProperties.Get("scratch_cards.timerDuration.ms", 5000); }
        }

        public int TooltipDuration {
            get { return _clientProperties.Get("scratch_cards.tooltipDuration.ms", 3000); }
        }

        public DateTime TimerShownLastTime { get; set; }

        public int MaxServerTimeWithoutSpinner {
            get {
                return _clientProperties.Get(
                        "features.scratch_cards.maxServerTimeWithoutSpinner.ms", 2000);
            }
        }

        /// <summary>
        /// Builds a new list on each access, so callers may change it freely. The cat entries take
        /// ItemIndex 0 to 3 and need 3 symbols. Each coin type is tied to one CardIndex from 1 to 3
        /// and appears twice: ItemIndex 4 for one symbol and ItemIndex 5 for two. The bag takes
        /// ItemIndex 6; entries without CardIndex leave it at its default.
        /// </summary>
        public List<ScratchCardsPayTableItem> PayTableMap {
            get => new List<ScratchCardsPayTableItem> {
                    new ScratchCardsPayTableItem {
                            SymbolType = "cat1",
                            ItemIndex = 0,
                            SymbolsCount = 3
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "cat2",
                            ItemIndex = 1,
                            SymbolsCount = 3
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "cat3",
                            ItemIndex = 2,
                            SymbolsCount = 3
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "cat4",
                            ItemIndex = 3,
                            SymbolsCount = 3
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "coin2",
                            ItemIndex = 4,
                            SymbolsCount = 1,
                            CardIndex = 1
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "coin2",
                            ItemIndex = 5,
                            SymbolsCount = 2,
                            CardIndex = 1
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "coin3",
                            ItemIndex = 4,
                            SymbolsCount = 1,
                            CardIndex = 2
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "coin3",
                            ItemIndex = 5,
                            SymbolsCount = 2,
                            CardIndex = 2
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "coin4",
                            ItemIndex = 4,
                            SymbolsCount = 1,
                            CardIndex = 3
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "coin4",
                            ItemIndex = 5,
                            SymbolsCount = 2,
                            CardIndex = 3
                    },
                    new ScratchCardsPayTableItem {
                            SymbolType = "bag",
                            ItemIndex = 6,
                            SymbolsCount = 1
                    }
            };
        }

        /// <summary>
        /// Falls back to 0 both when no state is held and when the server sent no qualifying bet
        /// total.
        /// </summary>
        public double Qb => State?.TotalQualifyBet ?? 0;

        public bool Enabled {
            // All three must hold: the feature flag is on, the resource bundle is ready or allowed
            // to download, and any patch is ready. Every state-changing call checks this first.
            get =>
                    FeatureCheckerEnabled &&
                    (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) &&
                    ResourcePatchReady;
        }

        public bool FeatureCheckerEnabled {
            get { return _clientProperties.Get("features.scratch_cards.enabled", false); }
        }


        [CanBeNull]
        public ScratchCardsStateDTO State { get; private set; }

        public TimeSpan TimeToEnd {
            get {
                lock (_updateTimeLocker) {
                    // A null or non-positive countdown gives TimeSpan.Zero. Otherwise the server's
                    // millisecond countdown is counted from the moment the state arrived. For
                    // example, 90000 ms received at 12:00:00 and read at 12:00:30 gives 60 s, and
                    // the value goes negative once that moment has passed.
                    if (State?.TimeToEnd > 0) {
                        return UpdateTime.AddMilliseconds(
                                       (long) State?.TimeToEnd) - DateTime.Now;
                    }
                    return TimeSpan.Zero;
                }
            }
        }

        public async Task Refresh() {
            if (!Enabled) {
                // Clears and notifies only on the change from held to empty, so repeated calls
                // while disabled do not raise ProgressUpdate again.
                if (State != null) {
                    State = null;
                    ProgressUpdate.Invoke();
                }
                return;
            }

            try {
                // The session token is read on every call, so a new session is used by the next
                // request without rebuilding the manager.
                var response = _useFakeData
                        ? ScratchCardsExtensions.CreateStateFromText()
                        : await _apiService.GetCurrentState(new BaseRequest {
                                Session = _sessionHolder.SessionToken
                        }).ConfigureAwait(false);

                lock (_updateTimeLocker) {
                    // The receive time is taken after the awaited call returns, so network latency
                    // is counted against the remaining time, not added to it.
                    State = response;
                    UpdateTime = DateTime.Now;
                }

                // Raised outside the lock so handlers that read TimeToEnd or State cannot deadlock
                // on _updateTimeLocker.
                ProgressUpdate.Invoke();
            }
            catch (NoInternetException) { }
            catch (ServerException e) {
                Log.Error($"Error on $Refresh ScratchCardsManager", e);
            }
            catch (Exception e) {
                Log.Error("Error on Refresh ScratchCardsManager", e);
            }
        }

        [CanBeNull]
        public async Task<ScratchCardsRewardDTO> CollectRoundReward() {
            // Same disable handling as Refresh; callers get null both when the feature is off and
            // when the call fails.
            if (!Enabled) {
                if (State != null) {
                    State = null;
                    ProgressUpdate.Invoke();
                }
                return null;
            }

            try {
                var response = _useFakeData
                        ? ScratchCardsExtensions.CreateCollectRoundRewardFromText()
                        : await _apiService.CollectRoundReward(new BaseRequest {
                                Session = _sessionHolder.SessionToken
                        }).ConfigureAwait(false);

                lock (_updateTimeLocker) {
                    // The reward response carries the updated state, so collecting a reward
                    // replaces State without a separate Refresh.
                    State = response.State;
                    UpdateTime = DateTime.Now;
                }

                ProgressUpdate.Invoke();
                return response;
            }
            catch (NoInternetException) { }
            catch (ServerException e) {
                Log.Error("Error on CollectRoundReward ScratchCardsManager", e);
            }
            catch (Exception e) {
                Log.Error("Error on CollectRoundReward ScratchCardsManager", e);
            }

            // Reached after any caught failure; a lost connection returns null without logging.
            return null;
        }

        public async Task<ScratchCardsRewardDTO> ScratchCard(int cardIndex) {
            if (!Enabled) {
                if (State != null) {
                    State = null;
                    ProgressUpdate.Invoke();
                }
                return null;
            }

            try {
                // The card index lookup is inside the try, so an index outside 0 to 3 throws, is
                // caught by the general handler below, is logged, and returns null without a
                // refresh.
                var response = _useFakeData
                        ? ScratchCardsExtensions.CreateScratchRewardFromText()
                        : await _apiService
                                .ScratchCard(new ScratchCardRequest {
                                        Session = _sessionHolder.SessionToken,
                                        CardType = _cardMap[cardIndex]
                                })
                                .ConfigureAwait(false);

                lock (_updateTimeLocker) {
                    State = response.State;
                    UpdateTime = DateTime.Now;
                }

                ProgressUpdate.Invoke();
                return response;
            }
            catch (NoInternetException) { }
            catch (ScratchCardsChallengeCurrentRoundNotCompletedException e) {
                Log.Error($"Item {cardIndex} can not be scratched", e);
                await Refresh().ConfigureAwait(false);
            }
            catch (ScratchCardsChallengeNotStartedException e) {
                Log.Error($"Item {cardIndex} can not be scratched", e);
                await Refresh().ConfigureAwait(false);
            }
            catch (ScratchCardsChallengeRequiredRewardCollectException e) {
                Log.Error($"Item {cardIndex} can not be scratched", e);
                await Refresh().ConfigureAwait(false);
            }
            catch (ScratchCardsChallengeRoundAlreadyRewardedException e) {
                Log.Error($"Item {cardIndex} can not be scratched", e);
                await Refresh().ConfigureAwait(false);
            }
            catch (ScratchCardsNotEnoughPicksAreAvailableException e) {
                Log.Error($"Item {cardIndex} can not be scratched", e);
                await Refresh().ConfigureAwait(false);
            }
            catch (ServerException e) {
                Log.Error("Error on ScratchCard ScratchCardsManager", e);
                await Refresh().ConfigureAwait(false);
            }
            catch (Exception e) {
                // Unlike server errors, unexpected local failures do not trigger a Refresh.
                Log.Error("Error on ScratchCard ScratchCardsManager", e);
            }

            return null;
        }

        public async Task UpdateQB() {
            if (!Enabled) return;
            // Needs existing state because only one field of it is patched in place.
            if (State == null) return;
            try {
                var response =
                        await _apiService.GetCurrentState(new BaseRequest {
                                Session = _sessionHolder.SessionToken
                        }).ConfigureAwait(false);
                // Copies just the qualifying bet total into the held object. UpdateTime and the
                // countdown stay unchanged and no ProgressUpdate is raised, so listeners must read
                // Qb themselves.
                State.TotalQualifyBet = response.TotalQualifyBet;
            }
            catch (NoInternetException) { }
            catch (ServerException e) {
                Log.Error("Error on UpdateQB ScratchCardsManager", e);
            }
            catch (Exception e) {
                Log.Error("Error on UpdateQB ScratchCardsManager", e);
            }
        }

        public async Task StartNextCycle() {
            if (!Enabled) {
                if (State != null) {
                    State = null;
                    ProgressUpdate.Invoke();
                }

                return;
            }

            try {
                var response = _useFakeData
                        ? ScratchCardsExtensions.CreateStartNextCycleFromText()
                        : await _apiService
                                .StartNextCycle(new BaseRequest {
                                        Session = _sessionHolder.SessionToken
                                })
                                .ConfigureAwait(false);

                // The order inside the lock does not matter to readers, since TimeToEnd takes the
                // same lock and sees both values together.
                lock (_updateTimeLocker) {
                    UpdateTime = DateTime.Now;
                    State = response;
                }

                ProgressUpdate.Invoke();
            }
            catch (NoInternetException) { }
            catch (ServerException e) {
                Log.Error($"Error on $StartNextCycle $ScratchCardsManager", e);
            }
            catch (Exception e) {
                Log.Error("Error on $StartNextCycle $ScratchCardsManager", e);
            }
        }

        /// <summary>
        /// Created in the constructor and kept so Dispose can unregister the same instance.
        /// </summary>
        private ScratchCardsSlotListener _slotListener;

        public void ProcessProgress(ScratchCardsProgress progress) {
            // Takes a local copy so the snapshot and the writes below act on the same object even
            // if State is replaced meanwhile.
            var state = State;
            if (state == null) return;
            // Built before the state is patched, so the Last values are the old state and the
            // Current values the incoming progress. For example, Cocktails 2 held and 5 received
            // gives LastCocktails 2 and CurrentCocktails 5; a null on either side becomes 0.
            var args = new ScratchCardsCocktailsReceivedArgs {
                    LastCocktails = state.Cocktails ?? 0,
                    LastProgress = state.NextCocktailsProgress ?? 0,
                    LastGoal = state.NextCocktailsGoal ?? 0,

                    CurrentProgress =
                            progress.NextCocktailsProgress ?? 0,
                    CurrentGoal =
                            progress.NextCocktailsGoal ?? 0,
                    CurrentCocktails =
                            progress.Cocktails ?? 0
            };
            lock (_syncLock) {
                // Writes the raw incoming values, nulls included, so the held state can hold null
                // even though the event args above received 0.
                state.NextCocktailsGoal = progress.NextCocktailsGoal;
                state.NextCocktailsProgress = progress.NextCocktailsProgress;
                state.Cocktails = progress.Cocktails;
            }

            // Raised after the lock is released, so handlers run with the state already holding
            // the new progress.
            ProgressReceived.Invoke(args);
        }

        public void Dispose() {
            // Stops both timers and detaches from spin results; the manager should not be used for
            // background updates afterwards.
            _updateTimer?.Stop();
            _endPromotionTimer?.Stop();
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        private class ScratchCardsSlotListener : SlotsApiListenerBase {
            private readonly ScratchCardsManager _featureManager;

            public ScratchCardsSlotListener(ScratchCardsManager featureManager) {
                _featureManager = featureManager;
            }

            /// <summary>
            /// Forwards progress only when the spin result carries scratch-card data. A completed
            /// task is returned directly instead of calling the base method, as the other two
            /// overrides do.
            /// </summary>
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result) {
                if (result.ScratchCardsProgress != null) {
                    _featureManager.ProcessProgress(result.ScratchCardsProgress);
                }

                return Task.FromResult(true);
            }

            /// <summary>
            /// Tutorial spins count toward progress the same way as normal spins before the base
            /// handling runs.
            /// </summary>
            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result) {
                if (result.ScratchCardsProgress != null) {
                    _featureManager.ProcessProgress(result.ScratchCardsProgress);
                }

                return base.OnTutorialSpin(request, result);
            }

            /// <summary>
            /// Modular spins use a different result type but carry the same progress object, so
            /// they feed the same ProcessProgress path.
            /// </summary>
            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result) {
                if (result.ScratchCardsProgress != null) {
                    _featureManager.ProcessProgress(result.ScratchCardsProgress);
                }

                return base.OnModularSpin(request, result);
            }
        }
    }
}
