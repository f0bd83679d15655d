/*
 * Keeps the client's copy of the Hot Reels CRM campaign state and tells listeners when it changes
 * or ends. Refresh fetches the state and stamps UpdateTime. The first time time remains, it also
 * starts a timer whose callback refreshes, shows the end-of-promotion flow and raises EndHotReels
 * once TimeToEnd reaches zero. A nested slot listener feeds spin progress into UpdateState,
 * CollectRoundReward replaces the state from the reward response, and a ready "HotReels" bundle
 * triggers a refresh and resource loading.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.HotReels.UI;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.CrmCampaign;
using Solrivex.Network.Api.CrmCampaign.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.HotReels.Services
{
    public class HotReelsManager : IHotReelsManager, IDisposable
    {
        public static string GoodLuckTooltipShown = "HotReelsGoodLuckTooltipShown";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsManager");
        private readonly IClientProperties _clientProperties;
        private readonly object _syncLock = new object();
        private readonly CrmCampaignApiService _crmCampaignApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly HotReelsResourceLoader _hotReelsResourceLoader;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Set by the first Refresh that finds time left, so the end timer is set up a single time;
        /// nothing in this class resets it.
        /// </summary>
        private bool _endTimerInitialized = false;

        /// <summary>
        /// Empty default handlers allow raising the events without null checks. ProgressUpdate
        /// passes true after a collected round reward and false after spin or bundle driven
        /// updates.
        /// </summary>
        public event Action<bool> ProgressUpdate = (a) => { };
        public event Action StateUpdated = () => { };
        public event Action EndHotReels = () => { };

        public bool FeatureCheckerEnabled => _clientProperties.Get("features.hotReels.enabled", false);
        /// <summary>
        /// Needs the client property flag plus either a ready "HotReels" bundle or the property
        /// saying the bundle should be downloaded, so the feature can count as enabled before its
        /// bundle arrives.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded);

        public bool ResourceBundleShouldBeDownloaded =>
            _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("HotReels"), false);

        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("HotReels");

        /// <summary>
        /// Null until a refresh stores one; Refresh clears it again when the feature is off or no
        /// authorization key exists.
        /// </summary>
        public CRMCampaignStateResponse State { get; private set; }

        public DateTime UpdateTime { get; private set; }

        public HotReelsManager(IClientProperties clientProperties,
            ISessionHolder sessionHolder,
            ISlotApiWatcher slotApiWatcher,
            IUserInfoHolder userInfoHolder,
            AppPauseResumeAwareTimer timer,
            CrmCampaignApiService crmCampaignApiService,
            IFlowCoordinator flowCoordinator,
            IDownloadableResourceManager downloadableResourceManager, 
            HotReelsResourceLoader hotReelsResourceLoader, IAuthorizationHolder authorizationHolder
        )
        {
            _clientProperties = clientProperties;
            _crmCampaignApiService = crmCampaignApiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _timer = timer;
            _flowCoordinator = flowCoordinator;
            _downloadableResourceManager = downloadableResourceManager;
            _hotReelsResourceLoader = hotReelsResourceLoader;
            _authorizationHolder = authorizationHolder;
            // Subscribes to bundle completion and registers the slot listener at construction, so
            // spin results reach UpdateState from then on; Dispose unregisters the listener and
            // stops the timer.
            _downloadableResourceManager.BundleReady += OnBundleReady;
            _listener = new HotReelsSlotListener(this);
            _slotApiWatcher.RegisterListener(_listener);
        }

        public async Task Refresh()
        {
            // With the feature off or no authorization key, no request is made. Existing state is
            // cleared and EndHotReels is raised only when state was present, so subscribers hear
            // of the end once per transition.
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                if (State != null)
                {
                    State = null;
                    EndHotReels();
                }

                return;
            }

            try
            {
                // ConfigureAwait(false) lets the rest of the method run off the calling context,
                // so StateUpdated handlers may be called on a background thread.
                var response = await _crmCampaignApiService.GetCRMCampaignState(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
                // A response for another campaign type is ignored and the current state kept; a
                // null response passes this test and clears State below.
                if (response != null && response.CampaignType != EnumEx.GetDescription(CrmType.HotReels))
                    return;
                lock (_syncLock)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                    // Example: a stored TimeToEnd of 60000 gives a positive countdown right after
                    // the refresh, so the first such refresh sets up the timer with
                    // EndPromotionTimerOnElapsedAsync as its callback; later refreshes skip this.
                    if (!_endTimerInitialized && TimeToEnd.TotalSeconds > 0)
                    {
                        _endTimerInitialized = true;
                        _timer.Setup(1000, 1000, EndPromotionTimerOnElapsedAsync, true);
                    }
                    StateUpdated();
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh ValdariaManager", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh ValdariaManager", e);
            }
        }

        /// <summary>
        /// Returns null when the feature is disabled or the request throws one of the three caught
        /// exceptions; any other exception propagates to the caller.
        /// </summary>
        public async Task<CRMRoundRewardResponse> CollectRoundReward()
        {
            if (!Enabled)
            {
                return null;
            }

            try
            {
                var response = await _crmCampaignApiService.CollectRoundReward(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
                // The reward response carries the new state, which is stored with a fresh
                // UpdateTime before listeners are told.
                State = response.State;
                UpdateTime = DateTime.Now;
                ProgressUpdate(true);
                StateUpdated();
                return response;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on refresh ValdariaManager", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh ValdariaManager", e);
            }

            return null;
        }

        private async Task EndPromotionTimerOnElapsedAsync()
        {
            try
            {
                // Acts only when the state has an end time and the countdown has reached zero;
                // earlier ticks do nothing.
                if (State?.TimeToEnd != null && TimeToEnd.TotalSeconds <= 0)
                {
                    await Refresh().ConfigureAwait(false);
                    // Stopping the timer keeps later ticks from showing the popup and raising
                    // EndHotReels again.
                    _timer.Stop();
                    ShowEndPromotionPopup();
                    EndHotReels();
                }
            }
            catch (ServerException)
            {
            }
            catch (NoInternetException)
            {
            }
        }

        public async Task ShowEndPromotionPopup()
        {
            var flowDescription = new FlowDescription(
                "hot_reels_end_promotion",
                new FlowActionDescription("hot_reels_end_promotion")
            );

            // If the coordinator does not queue the flow behind a running one, the flow is
            // executed directly instead.
            var scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);
            if (!scheduled)
            {
                await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
            }
        }

        public TimeSpan TimeToEnd
        {
            get
            {
                var state = State;
                // A missing or non-positive server end time gives zero, which callers read as
                // expired or inactive.
                if (state == null || (state.TimeToEnd == null || state.TimeToEnd <= 0))
                    return TimeSpan.Zero;

                // Example: a server TimeToEnd of 60000 ms with UpdateTime 20 seconds ago gives 40
                // seconds; once more than 60 seconds have passed, the result turns negative.
                return UpdateTime.AddMilliseconds((double)state.TimeToEnd) - DateTime.Now;
            }
        }

        private readonly HotReelsSlotListener _listener;

        public void Dispose()
        {
            _timer?.Stop();
            _slotApiWatcher.UnregisterListener(_listener);
        }

        /// <summary>
        /// Forwards Hot Reels progress from normal, tutorial and modular spin results to
        /// UpdateState. Each override first lets the base class run, then requires an enabled
        /// feature, a present progress block and the Hot Reels campaign type.
        /// </summary>
        class HotReelsSlotListener : SlotsApiListenerBase
        {
            private readonly HotReelsManager _service;

            public HotReelsSlotListener(HotReelsManager service)
            {
                _service = service;
            }

            public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnSpin(request, result).ConfigureAwait(false);

                if (_service.Enabled && result != null && result.CrmCampaignProgress != null &&
                    result.CrmCampaignProgress.CampaignType == EnumEx.GetDescription(CrmType.HotReels))
                {
                    _service.UpdateState(result.CrmCampaignProgress);
                }
            }

            public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                await base.OnTutorialSpin(request, result).ConfigureAwait(false);

                if (_service.Enabled && result != null && result.CrmCampaignProgress != null &&
                    result.CrmCampaignProgress.CampaignType == EnumEx.GetDescription(CrmType.HotReels))
                {
                    _service.UpdateState(result.CrmCampaignProgress);
                }
            }

            public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                await base.OnModularSpin(request, result).ConfigureAwait(false);

                if (_service.Enabled && result != null && result.CrmCampaignProgress != null &&
                    result.CrmCampaignProgress.CampaignType == EnumEx.GetDescription(CrmType.HotReels))
                {
                    _service.UpdateState(result.CrmCampaignProgress);
                }
            }
        }

        /// <summary>
        /// Merges spin progress into the stored state, or runs a full Refresh instead when no state
        /// exists yet.
        /// </summary>
        async Task UpdateState(CRMCampaignProgressDTO progress)
        {
            if(State == null)
            {
                await Refresh();
                ProgressUpdate(false);
                return;
            }
            // Copies each progress task into the state's task type, keeping goal, progress, reward
            // and task type.
            var newTasks = progress.Tasks?
                .Select(s => new CRMCampaignTaskStateResponse()
                {
                    Goal = s.Goal,
                    Progress = s.Progress,
                    Reward = s.Reward,
                    TaskType = s.TaskType,
                }).ToList();
            // Compares progress task by task. The first difference, or missing stored tasks,
            // replaces the whole task list and raises ProgressUpdate(false). Example: stored
            // progress 3 and 5 against new progress 3 and 6 is replaced at the second task, while
            // identical progress leaves everything unchanged.
            for (int i = 0; i < newTasks.Count; i++)
            {
                if(State.Tasks == null || newTasks[i].Progress != State.Tasks[i].Progress)
                {
                    State.Tasks = newTasks;

                    ProgressUpdate(false);
                    return;
                }
            }
        }

        /// <summary>
        /// Reacts only to the "HotReels" bundle. Once a refresh yields state, it starts scene
        /// resource loading and notifies progress listeners.
        /// </summary>
        private async void OnBundleReady(string bundleName)
        {
            if (bundleName == "HotReels")
            {
                await Refresh().ConfigureAwait(false);
                if (State != null)
                {
                    _hotReelsResourceLoader.StartLoadingResource(State);
                    ProgressUpdate(false);
                }
            }
        }
    }
}
