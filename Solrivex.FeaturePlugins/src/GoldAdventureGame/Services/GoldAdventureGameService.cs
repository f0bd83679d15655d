/*
 * Keeps the client's copy of the gold adventure board-game state and sends the server calls that
 * change it: spin, collect reward, start round and restart campaign. Refresh loads the state while
 * holding a one-slot semaphore and with the timer stopped. Refresh runs when the timer sees that
 * the round time has run out, at a configured interval while there is no state, when the
 * connection comes back, and when the resource bundle or patch becomes ready. A nested slot
 * listener copies board progress from slot spin responses into State. Subscribers hear about a
 * replaced or cleared state through StateUpdated, and about changed position or progress through
 * ProgressUpdated.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.BoardGame;
using Solrivex.Network.Api.BoardGame.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Services
{
    public class GoldAdventureGameService : IGoldAdventureGameService, IDisposable
    {
        private readonly IClientProperties _clientProperties;
        private readonly IContextHolder _contextHolder;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly ISessionHolder _sessionHolder;
        private readonly IStoredProperties _storedProperties;
        private readonly BoardGameApiService _apiService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IAppState _appState;
        private readonly GoldAdventureGameSlotListener _slotListener;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Set when the connection type becomes Unknown; the next known type sees it and starts a
        /// refresh plus the recovery action, then clears it.
        /// </summary>
        private bool _connectionBroken;

        /// <summary>
        /// Time at which State was last taken from the server; TimeToEnd counts down from here
        /// because the server's TimeToEnd is relative milliseconds.
        /// </summary>
        private DateTime _updateTime = DateTime.MinValue;
        /// <summary>
        /// Time of the last timer-driven refresh; starting at MinValue makes the first interval
        /// check in OnTimerElapsed pass straight away.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.MinValue;
        public bool RoundCompleted { get; set; }
        public bool AdventureCompleted { get; set; }
        public bool NeedToShowEndCrmPopup { get; set; }
        public bool PrizeSpinsIsAboutToStart { get; set; }
        /// <summary>
        /// Public so other code can wait on it as well; Refresh holds it for the whole fetch, so
        /// overlapping refreshes run one after another.
        /// </summary>
        public SemaphoreSlim RefreshStateSemaphore { get; } = new SemaphoreSlim(1);

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GoldAdventureGameService>();
        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscribers doesn't
        /// throw.
        /// </summary>
        public event Action StateUpdated = () => { };
        public event Action ProgressUpdated = () => { };
        public string CompletedGameId { get; set; }
        public string GiftToken => State?.GiftToken;

        public bool ResourceBundleReady => _downloadableResourceManager.IsBundleReady("GoldAdventureGame");
        /// <summary>
        /// True when the feature has no patch at all, or when its patch is ready.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("GoldAdventureGame") || _featurePatchManager.IsPatchReady("GoldAdventureGame");

        /// <summary>
        /// Checked by the timer, Refresh and the action methods; while it is false, the timer and
        /// Refresh clear State and the actions return null.
        /// </summary>
        public bool Enabled => _clientProperties.Get<bool>("features.goldAdventureGame.enabled") && ResourceBundleReady && ResourcePatchReady;

        public Solrivex.Network.Api.BoardGame.Dto.BoardGameStateDTO State { get; private set; }

        public TimeSpan TimeToEnd
        {
            get
            {
                if (!Enabled)
                {
                    return TimeSpan.Zero;
                }

                // Null, zero or negative server values give zero. Example: State refreshed with
                // TimeToEnd 90000 gives 30 s one minute later. The value is not clamped, so it
                // goes negative once that moment has passed, and the timer treats that as the
                // round having ended.
                if (State is {TimeToEnd: > 0})
                {
                    return _updateTime.AddMilliseconds(State.TimeToEnd.Value) - DateTime.Now;
                }

                return TimeSpan.Zero;
            }
        }

        public GoldAdventureGameService(
            IClientProperties clientProperties,
            IContextHolder contextHolder,
            IDownloadableResourceManager downloadableResourceManager,
            ISlotApiWatcher slotApiWatcher,
            ISessionHolder sessionHolder,
            IStoredProperties storedProperties,
            BoardGameApiService apiService,
            IFlowCoordinator flowCoordinator,
            AppPauseResumeAwareTimer timer,
            IConnectionTypeProvider connectionTypeProvider,
            IAppState appState,
            IFeaturePatchManager featurePatchManager, 
            IAuthorizationHolder authorizationHolder)
        {
            _clientProperties = clientProperties;
            _contextHolder = contextHolder;
            _downloadableResourceManager = downloadableResourceManager;
            _slotApiWatcher = slotApiWatcher;
            _sessionHolder = sessionHolder;
            _storedProperties = storedProperties;
            _apiService = apiService;
            _flowCoordinator = flowCoordinator;
            _timer = timer;
            _connectionTypeProvider = connectionTypeProvider;
            _appState = appState;
            _featurePatchManager = featurePatchManager;
            _authorizationHolder = authorizationHolder;

            // The listener keeps a back reference to this service so that slot spin responses can
            // reach UpdateProgress; Dispose unregisters it.
            _slotListener = new GoldAdventureGameSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);

            _downloadableResourceManager.BundleReady += OnBundleReady;
            _connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
            _featurePatchManager.PatchDownloaded += OnPatchDownloaded;
            // OnTimerElapsed is the timer callback; Refresh stops the timer and restarts it around
            // each fetch.
            _timer.Setup(1000, 1000, OnTimerElapsed);
        }

        private void OnConnectionTypeChange(ConnectionType connection)
        {
            if (connection == ConnectionType.Unknown)
            {
                _connectionBroken = true;
            }
            else
            {
                if (_connectionBroken)
                {
                    // Only a change from Unknown back to a known type gets here. The recovery
                    // action starts in the continuation, which runs whether or not the refresh
                    // succeeded.
                    Task.Run(Refresh).ContinueWith(t => _flowCoordinator.StartAction("goldAdventureGame.recovery")).ConfigureAwait(false);
                }

                _connectionBroken = false;
            }
        }

        private async Task OnTimerElapsed()
        {
            if (Enabled)
            {
                // The round's time has run out. If the server then returns no state, the campaign
                // is over, and the end popup is flagged.
                if (State != null && TimeToEnd.TotalMilliseconds <= 0)
                {
                    await Refresh().ConfigureAwait(false);
                    _lastUpdateTime = DateTime.Now;
                    if (State == null)
                    {
                        NeedToShowEndCrmPopup = true;
                    }
                }

                // With no state, the server is polled every goldAdventureGame.updateInterval
                // seconds (60 by default). A refresh at time T allows the next one once T+60 s has
                // passed.
                if (State == null && _lastUpdateTime.AddSeconds(_clientProperties.Get<int>("goldAdventureGame.updateInterval", 60)) < DateTime.Now)
                {
                    await Refresh().ConfigureAwait(false);
                    _lastUpdateTime = DateTime.Now;
                }
            }
            else
            {
                // The feature has been switched off or its resources are missing. Clearing State
                // here raises StateUpdated once, not on every tick.
                if (State != null)
                {
                    State = null;
                    StateUpdated();
                }
            }

            // If any condition fails, the flag stays set, so the popup is retried on the next
            // tick.
            if (NeedToShowEndCrmPopup && ResourceBundleReady && _appState.ActiveMachine == null && !PrizeSpinsIsAboutToStart)
            {
                NeedToShowEndCrmPopup = false;
                // Queued behind the flows already running rather than started over them.
                if (_flowCoordinator.HasRunningFlows)
                {
                    _flowCoordinator.ScheduleAfterRunningFlow(new FlowDescription("goldAdventureGame.endCrmPopup",
                        new FlowActionDescription("goldAdventureGame.endCrmPopup")));
                }
                else
                {
                    _flowCoordinator.StartAction("goldAdventureGame.endCrmPopup");
                }
            }
        }

        /// <summary>
        /// Wraps ResumeTimer in a DisposeAction, so the using block in Refresh restarts the timer
        /// even when the fetch throws.
        /// </summary>
        private IDisposable SuspendTimer()
        {
            _timer.Stop();
            return new DisposeAction(ResumeTimer);
        }

        private void ResumeTimer()
        {
            _timer.Start();
        }

        public async Task Refresh()
        {
            // The timer is stopped first, so its callback cannot start a second Refresh that would
            // then block on the semaphore.
            using (SuspendTimer())
            {
                await RefreshStateSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    // A missing authorization key clears State just as a disabled feature does,
                    // and StateUpdated is raised only if there was state to clear.
                    if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
                    {
                        if (State != null)
                        {
                            State = null;
                            StateUpdated();
                        }
                    }
                    else
                    {
                        try
                        {
                            var response = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                            // A response without Map is treated as having no active game.
                            if (response?.Map == null)
                            {
                                response = null;
                            }

                            State = response;
                            // Set even when State becomes null, which leaves TimeToEnd at zero.
                            _updateTime = DateTime.Now;
                            if (State != null)
                            {
                                // The end-time property depends on TimeToEnd, so it is written
                                // after State and _updateTime are set.
                                await UpdateStoredCampaignEndProperties();
                            }

                            StateUpdated();
                        }
                        catch (NoInternetException)
                        {
                            //handled by connection ConnectionTypeChange event
                        }
                        catch (ServerException e)
                        {
                            Log.Error("Error on refresh Gold Adventure Board Game", e);
                        }
                        catch (ParseException e)
                        {
                            Log.Error("Error on refresh Gold Adventure Board Game", e);
                        }
                    }
                }
                finally
                {
                    RefreshStateSemaphore.Release();
                }
            }
        }

        private async Task UpdateStoredCampaignEndProperties()
        {
            // Holds the campaign end time that was last saved, in "u" format.
            string endTimeProperty = _storedProperties.GetClientProperty<string>("goldAdventureGame.campaignEndPopupTimeProperty", "");
            DateTime currentEndTime = DateTime.UtcNow + TimeToEnd;
            // Writes only when the stored value doesn't parse or names a different calendar day.
            // An end later on the same day causes no write; an end that moves to the next day
            // causes a rewrite.
            if (!DateTime.TryParse(endTimeProperty, out DateTime endTime) || endTime.Date != currentEndTime.Date)
            {
                await _storedProperties.SaveProperty("goldAdventureGame.campaignEndPopupTimeProperty", currentEndTime.ToString("u"));
            }
        }
        
        /// <summary>
        /// Returns null when the feature is disabled or the request fails.
        /// </summary>
        public async Task<BoardGameSpinDTO> DoSpin()
        {
            if (!Enabled)
            {
                return null;
            }

            try
            {
                var spinResult = await _apiService.Spin(new BaseRequest {Session = _sessionHolder.SessionToken});

                // The server result is applied to the local state without a refresh: the new cell
                // becomes the position, progress resets to 0, and the spin count is copied. Then
                // ProgressUpdated is raised.
                if (State != null && spinResult != null)
                {
                    State.Position = spinResult.CellIndex;

                    if (State.BoardGameProgress != null)
                    {
                        State.BoardGameProgress.Progress = 0;
                        State.BoardGameProgress.SpinsCount = spinResult.SpinsCount;
                    }

                    ProgressUpdated();
                }

                return spinResult;
            }
            catch (NoInternetException)
            {
                //handled by connection ConnectionTypeChange event
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }

            return null;
        }

        public async Task<BoardGameRewardDTO> CollectRoundReward()
        {
            try
            {
                // Checked before the request. If the state carried a reward compensation,
                // compensations are reloaded after collecting.
                var needRefreshCollectibles = State?.RewardCompensation != null;
                var result = await _apiService.CollectRoundReward(new BaseRequest {Session = _sessionHolder.SessionToken});
                if (State != null)
                {
                    // The GiftToken property reads this value, and the end free-spins popup uses
                    // it for sharing.
                    State.GiftToken = result.GiftToken;
                }

                if (needRefreshCollectibles)
                {
                    // Started without waiting for it to finish, so the reward is returned right
                    // away.
                    _contextHolder.RootContext.StartChildOperation<InitCompensationsOperation>().ConfigureAwait(false);
                }

                return result;
            }
            catch (NoInternetException)
            {
                //handled by connection ConnectionTypeChange event
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }

            return null;
        }

        public async Task<Solrivex.Network.Api.BoardGame.Dto.BoardGameStateDTO> StartNewRound()
        {
            if (!Enabled)
            {
                return null;
            }

            try
            {
                // Replaces State the same way Refresh does: a response without Map becomes null,
                // and _updateTime is reset.
                var response = await _apiService.StartNewRound(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                if (response?.Map == null)
                {
                    response = null;
                }
                State = response;
                _updateTime = DateTime.Now;

                // Resets the stored newRoundGoodLuckShown property to "false" before subscribers
                // are told about the new round.
                await _storedProperties.SaveProperty("goldAdventureGame.newRoundGoodLuckShown", "false").ConfigureAwait(false);
                StateUpdated();
                return State;
            }
            catch (NoInternetException)
            {
                //handled by connection ConnectionTypeChange event
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }

            return null;
        }

        public async Task<Solrivex.Network.Api.BoardGame.Dto.BoardGameStateDTO> RestartCampaign()
        {
            if (!Enabled)
            {
                return null;
            }

            try
            {
                // Same sequence as StartNewRound, but with the restart campaign request.
                var response = await _apiService.RestartCampaign(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
                if (response?.Map == null)
                {
                    response = null;
                }
                State = response;
                _updateTime = DateTime.Now;

                await _storedProperties.SaveProperty("goldAdventureGame.newRoundGoodLuckShown", "false").ConfigureAwait(false);
                StateUpdated();
                return State;
            }
            catch (NoInternetException)
            {
                //handled by connection ConnectionTypeChange event
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Gold Adventure Board Game", e);
            }

            return null;
        }

        private void UpdateProgress(BoardGameProgressDTO progress)
        {
            // Progress that arrives before any state is loaded is dropped.
            if (State != null)
            {
                State.BoardGameProgress = progress;
                ProgressUpdated();
            }
        }

        private async void OnBundleReady(string bundleName)
        {
            // The bundle and the patch can become ready in either order. This handler and
            // OnPatchDownloaded each check the other, so whichever arrives second does the
            // refresh.
            if (bundleName == "GoldAdventureGame" && ResourcePatchReady)
            {
                await Refresh().ConfigureAwait(false);
                var flowDescription = new FlowDescription("goldAdventureGame.recovery",
                    new FlowActionDescription("goldAdventureGame.recovery"));
                // When the coordinator does not accept the recovery flow for later, it runs now.
                var scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
                if (!scheduled)
                {
                    await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
                }
            }
        }

        private async void OnPatchDownloaded(string feaatureName)
        {
            // Mirrors OnBundleReady, with the two readiness checks swapped.
            if (feaatureName == "GoldAdventureGame" && ResourceBundleReady)
            {
                await Refresh().ConfigureAwait(false);
                var flowDescription = new FlowDescription("goldAdventureGame.recovery",
                    new FlowActionDescription("goldAdventureGame.recovery"));
                var scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
                if (!scheduled)
                {
                    await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
                }
            }
        }

        public void Dispose()
        {
            // Undoes every registration the constructor made, then disposes the timer.
            _slotApiWatcher.UnregisterListener(_slotListener);
            _downloadableResourceManager.BundleReady -= OnBundleReady;
            _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
            _featurePatchManager.PatchDownloaded -= OnPatchDownloaded;
            _timer?.Dispose();
        }

        /// <summary>
        /// Each spin handler forwards the response's board progress only while the feature is
        /// enabled, and returns a completed task, so the slot flow doesn't wait on it.
        /// </summary>
        private class GoldAdventureGameSlotListener : Solrivex.Common.Services.SlotsApiListenerBase
        {
            private readonly GoldAdventureGameService _goldAdventureGameService;

            public GoldAdventureGameSlotListener(GoldAdventureGameService goldAdventureGameService)
            {
                _goldAdventureGameService = goldAdventureGameService;
            }

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (_goldAdventureGameService.Enabled && result.BoardGameProgress != null)
                {
                    _goldAdventureGameService.UpdateProgress(result.BoardGameProgress);
                }

                return Task.FromResult(true);
            }

            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (_goldAdventureGameService.Enabled && result.BoardGameProgress != null)
                {
                    _goldAdventureGameService.UpdateProgress(result.BoardGameProgress);
                }

                return Task.FromResult(true);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (_goldAdventureGameService.Enabled && result.BoardGameProgress != null)
                {
                    _goldAdventureGameService.UpdateProgress(result.BoardGameProgress);
                }

                return Task.FromResult(true);
            }
        }
    }
}
