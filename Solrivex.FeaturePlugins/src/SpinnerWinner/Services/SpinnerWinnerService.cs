/*
 * Keeps the client's copy of the Spinner Winner campaign state and tells listeners through
 * InfoUpdated when it changes. State comes from three sources: Refresh fetches it from the API,
 * Reward claims the reward and stores the returned state, and a nested slot listener patches it
 * through UpdateProgress on spin results. A pause-aware timer, set up with 1000 ms values, clears
 * state while the feature is off. When the campaign time runs out, it refreshes and raises
 * ChallengeEnded with an end popup if no campaign follows. While there is no state, it polls at a
 * configured interval. TimeToEnd is derived from State together with UpdateTime.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.SpinnerWinner;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;
using Newtonsoft.Json;
using MetroLog;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Services
{
    public class SpinnerWinnerService : ISpinnerWinnerService, IDisposable
    {
        private readonly SpinnerWinnerApiService _apiService;
        private readonly IClientProperties _clientProperties;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly SpinnerWinnerSlotListener _slotListener;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Taken where State and UpdateTime are written together, in Refresh, Reward and
        /// UpdateProgress. Reads and the null resets are not under it.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Time of the last timer-driven refresh. MinValue makes the first poll due at once when
        /// there is no state.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.MinValue;

        /// <summary>
        /// Empty default handlers let both events be raised without a null check.
        /// </summary>
        public event Action InfoUpdated = () => { };
        public event Action ChallengeEnded = () => { };

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SpinnerWinnerService>();

        public SpinnerWinnerService(SpinnerWinnerApiService apiService,
                                    IClientProperties clientProperties,
                                    ISessionHolder sessionHolder,
                                    ISlotApiWatcher slotApiWatcher,
                                    IUserInfoHolder userInfoHolder,
                                    AppPauseResumeAwareTimer timer,
                                    IFlowCoordinator flowCoordinator,
                                    IDownloadableResourceManager downloadableResourceManager,
                                    IAuthorizationHolder authorizationHolder)
        {
            _apiService = apiService;
            _clientProperties = clientProperties;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _timer = timer;
            _flowCoordinator = flowCoordinator;
            _downloadableResourceManager = downloadableResourceManager;
            _authorizationHolder = authorizationHolder;
            // The listener holds a reference back to this service, and Dispose unregisters it.
            _slotListener = new SpinnerWinnerSlotListener(this);
            _slotApiWatcher.RegisterListener(_slotListener);
            // Configured with 1000-millisecond values and OnTimerElapsed as its callback.
            _timer.Setup(1000f, 1000f, OnTimerElapsed);
        }

        private async Task OnTimerElapsed()
        {
            // While the feature is disabled, held state is dropped and listeners are told once.
            // Later ticks find State null and do nothing.
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }
                return;
            }

            // Campaign time is over, so refresh at once instead of waiting for the poll interval.
            // A null State afterwards means no follow-up campaign, so the end popup flow starts
            // and ChallengeEnded fires.
            if (State != null && TimeToEnd.TotalMilliseconds <= 0)
            {
                await Refresh().ConfigureAwait(false);
                _lastUpdateTime = DateTime.Now;
                if (State == null)
                {
                    _flowCoordinator.StartAction("spinnerWinner.endCrmPopup");
                    ChallengeEnded();
                }
            }

            // Polls while there is no campaign, refreshing once more than updateInterval seconds
            // (default 60) have passed since the last timer refresh. For example, with 60, if the
            // expiry branch above refreshed at 12:00:00 and found nothing, the next poll runs
            // after 12:01:00.
            if (State == null && _lastUpdateTime.AddSeconds(_clientProperties.Get("spinnerWinner.updateInterval", 60)) < DateTime.Now)
            {
                await Refresh().ConfigureAwait(false);
                _lastUpdateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Stops the timer and returns a handle whose disposal restarts it, so ticks pause while
        /// Refresh runs.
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
            // The timer resumes when this block exits, including on the early return and after a
            // caught exception.
            using (SuspendTimer())
            {
                // Without the feature or an authorization key no request is made. Stale state is
                // cleared, and listeners are notified only if there was any.
                if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
                {
                    if (State != null)
                    {
                        State = null;
                        InfoUpdated();
                    }
                    return;
                }
                // On a caught exception, State, UpdateTime and listeners stay untouched.
                // No-internet passes silently, while server and parse errors are logged.
                try
                {
                    Log.Info("Refresh");
                    var response = await _apiService.GetState(new BaseRequest { Session = _sessionHolder.SessionToken })
                                                    .ConfigureAwait(false);
                    // A response without Tasks counts as no campaign and is stored as null.
                    if (response?.Tasks == null)
                    {
                        response = null;
                    }

                    lock (_syncLock)
                    {
                        State = response;
                        // UpdateTime anchors TimeToEnd: the server's remaining milliseconds are
                        // counted from this moment.
                        UpdateTime = DateTime.Now;
                    }

                    InfoUpdated();
                }
                catch (NoInternetException)
                {
                }
                catch (ServerException e)
                {
                    Log.Error("Error on refresh Spinner Winner", e);
                }
                catch (ParseException e)
                {
                    Log.Error("Error on refresh Spinner Winner", e);
                }
            }
        }

        /// <summary>
        /// Asks the server to grant the reward, stores the returned state (null if it has no Tasks)
        /// and then updates user info from the response. Returns the stored State, or null after a
        /// caught exception, in which case State is left unchanged. Unlike Refresh, it neither
        /// checks Enabled nor pauses the timer.
        /// </summary>
        public async Task<SpinnerWinnerCRMCampaignStateDTO> Reward()
        {
            try
            {
                var response = await _apiService.RewardUser(new BaseRequest { Session = _sessionHolder.SessionToken })
                                                .ConfigureAwait(false);

                lock (_syncLock)
                {
                    State = response?.Tasks != null ? response : null;
                    UpdateTime = DateTime.Now;
                }

                InfoUpdated();
                // User info is updated only after listeners have been told about the new state.
                await _userInfoHolder
                      .UpdateUserInfoSafe(response?.UpdatedUser?.User, null, null, null, null, null).ConfigureAwait(false);
                // Returns the State property rather than the response, so a response without Tasks
                // yields null.
                return State;
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException e)
            {
                Log.Error("Error on rewarding Spinner Winner", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on rewarding Spinner Winner", e);
            }

            return null;
        }

        public SpinnerWinnerCRMCampaignStateDTO State { get; private set; }
        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// Needs both the feature flag and the downloaded SpinnerWinner bundle; if either is
        /// missing, the feature counts as disabled.
        /// </summary>
        public bool Enabled => _clientProperties.Get<bool>("features.spinnerWinner.enabled")
                               && _downloadableResourceManager.IsBundleReady("SpinnerWinner");

        /// <summary>
        /// Remaining campaign time: the server's TimeToEnd in milliseconds counted from UpdateTime.
        /// For example, a state received at 12:00:00 with TimeToEnd 90000 gives 30 seconds at
        /// 12:01:00 and zero from 12:01:30 on. The result is zero when the feature is disabled,
        /// when there is no state, or when TimeToEnd is not positive.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                if (!Enabled)
                {
                    return TimeSpan.Zero;
                }

                // A local copy keeps State from changing between the check and its use.
                var state = State;
                if (state?.TimeToEnd > 0)
                {
                    var time = UpdateTime.AddMilliseconds((double)state.TimeToEnd) - DateTime.Now;
                    if (time.TotalMilliseconds < 0)
                    {
                        return TimeSpan.Zero;
                    }

                    return time;
                }

                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Merges spin-result progress into State, first creating an empty state if none exists, so
        /// a spin can start a campaign locally before any Refresh. Fields are copied into the
        /// existing object rather than replacing it, and listeners are notified outside the lock.
        /// </summary>
        private void UpdateProgress(SpinnerWinnerCRMCampaignProgressDTO resultSpinnerWinnerCampaignProgress)
        {
            lock (_syncLock)
            {
                if (State == null)
                {
                    State = new SpinnerWinnerCRMCampaignStateDTO();
                }

                CopyFields(resultSpinnerWinnerCampaignProgress, State);
                UpdateTime = DateTime.Now;
            }
            InfoUpdated();
        }

        private void CopyFields(SpinnerWinnerCRMCampaignProgressDTO source, SpinnerWinnerCRMCampaignStateDTO destination)
        {
            destination.CampaignType = source.CampaignType;
            destination.ResourceUrl = source.ResourceUrl;
            destination.TimeToEnd = source.TimeToEnd;
            // An update without tasks leaves an empty task list.
            if (source.Tasks == null)
            {
                destination.Tasks = new List<CRMCampaignTaskStateResponse>();
            }
            else if (destination.Tasks == null || destination.Tasks.Count != source.Tasks.Count)
            {
                // The task count differs, so the list is rebuilt with new task objects.
                destination.Tasks = new List<CRMCampaignTaskStateResponse>();
                foreach (var sourceTask in source.Tasks)
                {
                    var destinationTask = new CRMCampaignTaskStateResponse();
                    CopyTaskFields(sourceTask, destinationTask);
                    destination.Tasks.Add(destinationTask);
                }
            }
            else
            {
                // Counts are equal, so tasks are updated in place and matched by index.
                for (var i = 0; i < destination.Tasks.Count; i++)
                {
                    CopyTaskFields(source.Tasks[i], destination.Tasks[i]);
                }
            }
        }

        /// <summary>
        /// Copies the five listed fields; any other field of the destination task keeps its value.
        /// </summary>
        private static void CopyTaskFields(CRMCampaignTaskStateResponse source, CRMCampaignTaskStateResponse destination)
        {
            destination.Goal = source.Goal;
            destination.Progress = source.Progress;
            destination.Reward = source.Reward;
            destination.TaskType = source.TaskType;
            destination.MachineIds = source.MachineIds;
        }

        /// <summary>
        /// Unregisters the slot listener so spins stop updating this service, then disposes the
        /// timer.
        /// </summary>
        public void Dispose()
        {
            _slotApiWatcher.UnregisterListener(_slotListener);
            _timer?.Dispose();
        }

        /// <summary>
        /// Forwards campaign progress from normal, tutorial and modular spin results to
        /// UpdateProgress. Results without progress are ignored.
        /// </summary>
        private class SpinnerWinnerSlotListener : SlotsApiListenerBase
        {
            private readonly SpinnerWinnerService _spinnerWinnerService;
            public SpinnerWinnerSlotListener(SpinnerWinnerService spinnerWinnerService)
            {
                _spinnerWinnerService = spinnerWinnerService;
            }

            public override Task OnSpin<T>([NotNull] SpinRequest request, [NotNull] SpinResultResponse<T> result)
            {
                if (result.SpinnerWinnerCampaignProgress != null)
                {
                    _spinnerWinnerService.UpdateProgress(result.SpinnerWinnerCampaignProgress);
                }
                return Task.FromResult(true);
            }

            public override Task OnTutorialSpin<T>([NotNull] SpinRequest request, [NotNull] SpinResultResponse<T> result)
            {
                if (result.SpinnerWinnerCampaignProgress != null)
                {
                    _spinnerWinnerService.UpdateProgress(result.SpinnerWinnerCampaignProgress);
                }
                return Task.FromResult(true);
            }

            public override Task OnModularSpin<T>([NotNull] SpinRequest request, [NotNull] ModularSpinResultResponse<T> result)
            {
                if (result.SpinnerWinnerCampaignProgress != null)
                {
                    _spinnerWinnerService.UpdateProgress(result.SpinnerWinnerCampaignProgress);
                }
                return Task.FromResult(true);
            }
        }
    }
}
