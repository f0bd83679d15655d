/*
 * Coordinates contest polling. It holds a list of scheduled request owners: the running-contests
 * tracker plus one ActiveContestTracker per registered contest. A one-second GameTimer walks that
 * list, and each response is sent by DoRequest to every owner that accepts it. InitContests
 * creates the trackers that RegisterOpponentsTracker and the timer pass use, so it has to run
 * first; the history load, first fetch and timer start happen only when the feature flag is on.
 * The class also relays panel and booster events, records which contests are within prizes, and
 * stops or restarts the timer on app pause and resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Contests.Network;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Features.Contests.Services;
using MetroLog;
using Pulse;

namespace Solrivex.Features.Contests.Services
{
    [SuppressMessage("ReSharper", "WithExpressionModifiesAllMembers")]
    public class ContestManager : IContestManager, IContestEvents, IDisposable, IAppResumeListener,
        IContestEventsNotifier
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestManager");

        public const int Range = 1;
        private readonly IContestService _contestService;
        private readonly IAppState _appState;
        private readonly IContestRewardManager _contestRewardManager;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IContestSettings _contestSettings;
        private readonly IAuthState _authState;
        private readonly IAppResumeWatcher _appResumeWatcher;
        private readonly IClientProperties _clientProperties;
        private readonly object _timerLock = new object();
        /// <summary>
        /// Opponents trackers from RegisterOpponentsTracker, kept apart from the schedule; locked
        /// on itself and cleared by Reset.
        /// </summary>
        private readonly List<IScheduledRequest> _contestListeners = new List<IScheduledRequest>();
        /// <summary>
        /// Everything the timer polls and every candidate for a response; locked on itself for
        /// changes and snapshots.
        /// </summary>
        private readonly List<IScheduledRequest> _scheduledRequests = new List<IScheduledRequest>();
        private GameTimer _timer;
        /// <summary>
        /// Makes a tick or app resume skip its pass while another pass is still running.
        /// </summary>
        private bool _executingRequests = false;
        private GetContestHistoryResponse _contestHistory;
        private RunningContestsTracker _runningContestsTracker;
        private UserContestsTracker _userContestsTracker;
        /// <summary>
        /// Contest id to the latest in-prizes flag from an opponents response; an id with no entry
        /// counts as not winning.
        /// </summary>
        private readonly Dictionary<long, bool> _winningContests = new Dictionary<long, bool>();

        /// <summary>
        /// The events start with empty handlers so raising them needs no null check.
        /// </summary>
        public event Action PanelShouldBeMinimized = () => {};
        public event Action UnlockPanelMinimized = () => {};
        public event Action PanelMaximized = () => {};
        public event Action PanelMinimized = () => {};
        public event Action ContestBoosterPurchased = () => {};

        /// <summary>
        /// Loads history lazily. InitHistory swallows errors and leaves the history null, so a
        /// failed load is retried on the next call. Returns null when the history or the contest is
        /// missing.
        /// </summary>
        public async Task<string> GetContestNameById(long contestId)
        {
            if (_contestHistory == null)
            {
                await InitHistory().ConfigureAwait(false);
            }

            if (_contestHistory?.Items == null)
            {
                return null;
            }

            var contest = _contestHistory.Items.FirstOrDefault(c => c.ContestId == contestId);
            return contest?.ContestName;
        }

        /// <summary>
        /// Registers itself for resume and pause callbacks; Dispose unregisters it.
        /// </summary>
        public ContestManager(
            IContestService contestService,
            IAppState appState,
            IContestRewardManager contestRewardManager,
            IConnectionTypeProvider connectionTypeProvider,
            IContestSettings contestSettings,
            IAuthState authState,
            IAppResumeWatcher appResumeWatcher,
            IClientProperties clientProperties
        )
        {
            _contestService = contestService;
            _appState = appState;
            _contestRewardManager = contestRewardManager;
            _connectionTypeProvider = connectionTypeProvider;
            _contestSettings = contestSettings;
            _authState = authState;
            _appResumeWatcher = appResumeWatcher;
            _clientProperties = clientProperties;
            _appResumeWatcher.RegisterListener(this);
        }

        public async Task InitContests()
        {
            _contestSettings.InitSettings().ConfigureAwait(false);

            // The trackers are created even when the feature is off, so their getters return
            // objects, but without the timer nothing polls.
            TrackRunningContests();
            TrackUserContests();

            if(!FeatureEnabled)
            {
                return;
            }

            await InitHistory().ConfigureAwait(false);
            // Fetches running contests right away instead of waiting for the first timer pass.
            await DoRequest(new RunningContestsRequest()).ConfigureAwait(false);
            StartTrackingTimer();
        }

        public bool FeatureEnabled
        {
            get => _clientProperties.Get("features.contests.enabled", true);
        }

        public void LockPanelInMinimizedState()
        {
            PanelShouldBeMinimized();
        }

        public void UnlockMinimized()
        {
            UnlockPanelMinimized();
        }

        public void NotifyPanelMaximized()
        {
            PanelMaximized();
        }

        public void NotifyPanelMinimized()
        {
            PanelMinimized();
        }

        /// <summary>
        /// Empties the whole schedule, including the running-contests tracker. Calling InitContests
        /// again recreates the trackers and restarts the timer, because _timer is null by then.
        /// </summary>
        public void Reset()
        {
            StopTrackingTimer();
            ClearSchedule();

            lock (_contestListeners)
            {
                _contestListeners.Clear();
            }
        }

        /// <summary>
        /// Every contest in the history that is not yet rewarded is handed to the reward manager.
        /// Exceptions are logged and leave the previous history in place.
        /// </summary>
        public async Task InitHistory()
        {
            try
            {
                _contestHistory = await _contestService.GetContestHistory().ConfigureAwait(false);

                if (_contestHistory?.Items == null)
                {
                    return;
                }

                foreach (var hist in _contestHistory.Items.Where(ch => !ch.Rewarded))
                {
                    _contestRewardManager.AddToReward(hist.ContestId);
                }
            }
            catch (Exception e)
            {
                Log.Error("Error loading contest history", e);
            }
        }

        private void TrackUserContests()
        {
            _userContestsTracker = new UserContestsTracker(this, _contestRewardManager,
                _clientProperties.Get("contests.maxRewardRequestDelay", 10));
        }

        private void TrackRunningContests()
        {
            // The refresh rate is taken in seconds. This tracker is added before any contest
            // tracker, so it is polled first in each pass.
            _runningContestsTracker =
                new RunningContestsTracker(TimeSpan.FromSeconds(_contestSettings.RunningContestsRefreshRate),
                    _appState);
            AddToSchedule(_runningContestsTracker);
        }

        /// <summary>
        /// A second call while a timer exists does nothing.
        /// </summary>
        private void StartTrackingTimer()
        {
            lock (_timerLock)
            {
                if (_timer != null)
                {
                    return;
                }

                _timer = new GameTimer(1000f, 1000f);
                _timer.Elapsed += OnTimerElapsed;
                _timer.Start();
            }
        }

        /// <summary>
        /// Dropping the timer lets StartTrackingTimer create a new one, and makes OnPaused and
        /// OnPauseCancelled do nothing meanwhile.
        /// </summary>
        private void StopTrackingTimer()
        {
            lock (_timerLock)
            {
                if (_timer == null)
                {
                    return;
                }

                _timer.Elapsed -= OnTimerElapsed;
                _timer.Stop();
                _timer = null;
            }
        }
        
        public int DurationAppearingPopupBeforeAutoCloseInMs
        {
            get => _clientProperties.Get("features.contests.durationAppearingPopupBeforeAutoClose.ms", 8000);
        }

        public IRunningContestsTracker GetRunningContestsTracker()
        {
            return _runningContestsTracker;
        }

        /// <summary>
        /// Bridges the timer's event handler to the async pass.
        /// </summary>
        private async void OnTimerElapsed()
        {
            await GameTimerElapsed().ConfigureAwait(false);
        }

        /// <summary>
        /// The pass is skipped when the connection type is unknown, the user is logged out, or a
        /// pass is already running. The list is walked by index with the lock taken per item, so
        /// trackers can be added or removed mid-pass; if the list shrinks below the index, the pass
        /// ends without calling CheckEndedContests.
        /// </summary>
        private async Task GameTimerElapsed()
        {
            if (_connectionTypeProvider.ConnectionType == ConnectionType.Unknown)
            {
                return;
            }

            if (_authState.IsLogouted())
            {
                return;
            }

            if (_executingRequests)
            {
                return;
            }

            try
            {
                _executingRequests = true;
                for (var i = 0; i < _scheduledRequests.Count; i++)
                {
                    IScheduledRequest scheduledRequest;
                    lock (_scheduledRequests)
                    {
                        if (_scheduledRequests.Count <= i)
                            return;

                        scheduledRequest = _scheduledRequests[i];
                    }

                    // Evaluates the lazy request list once, before any of its requests run.
                    var requests = scheduledRequest.GetRequestsForUpdate().ToList();

                    foreach (var request in requests)
                    {
                        // Rechecked right before sending, because responses delivered earlier in
                        // this pass may have moved the owner's schedules.
                        if (!scheduledRequest.NeedUpdate(request)) continue;

                        await DoRequest(request).ConfigureAwait(false);
                    }
                }

                _userContestsTracker.CheckEndedContests();
            }
            finally
            {
                _executingRequests = false;
            }
        }

        /// <summary>
        /// Two registrations for the same id create two trackers, and both are polled. Pass the
        /// returned controller to UnregisterOpponentsTracker to stop polling.
        /// </summary>
        public IContestStateTrackingController RegisterOpponentsTracker(long contestId,
            IContestStateListener listener)
        {
            _userContestsTracker.TrackUserContest(contestId);

            var scheduledRequest = new ActiveContestTracker(this, contestId, listener, _contestSettings);
            AddToSchedule(scheduledRequest);
            lock (_contestListeners)
            {
                _contestListeners.Add(scheduledRequest);
            }

            return scheduledRequest;
        }

        public void UnregisterOpponentsTracker(IContestStateTrackingController contestStateTrackingController)
        {
            // Controllers not created by RegisterOpponentsTracker throw InvalidCastException here.
            var scheduledRequest = (IScheduledRequest) contestStateTrackingController;
            RemoveFromSchedule(scheduledRequest);
            lock (_contestListeners)
            {
                _contestListeners.Remove(scheduledRequest);
            }
        }

        /// <summary>
        /// One response can update several trackers. Matching owners are copied under the lock, and
        /// SetResponse runs outside it with one shared local time. Exceptions from the call or from
        /// SetResponse are logged, and any owners after the one that threw are skipped.
        /// </summary>
        public async Task DoRequest(ContestRequest request)
        {
            try
            {
                var response = await request.Execute(_contestService).ConfigureAwait(false);

                var syncTime = DateTime.Now;
                var toUpdate = new List<IScheduledRequest>();
                lock (_scheduledRequests)
                {
                    toUpdate.AddRange(_scheduledRequests.Where(scheduledRequest => scheduledRequest.NeedResponse(response)));
                }
                foreach (var scheduledRequest in toUpdate)
                {
                    scheduledRequest.SetResponse(syncTime, response);
                }
            }
            catch (Exception e)
            {
                Log.Error("Contest request error", e);
            }
        }

        public IUserContestsTracker GetUserContestsTracker()
        {
            return _userContestsTracker;
        }

        public void AddToSchedule(IScheduledRequest scheduledRequest)
        {
            lock (_scheduledRequests)
            {
                _scheduledRequests.Add(scheduledRequest);
            }
        }

        public void RemoveFromSchedule(IScheduledRequest scheduledRequest)
        {
            lock (_scheduledRequests)
            {
                _scheduledRequests.Remove(scheduledRequest);
            }
        }

        public void ClearSchedule()
        {
            lock (_scheduledRequests)
            {
                _scheduledRequests.Clear();
            }
        }

        /// <summary>
        /// The latest response wins for a contest id.
        /// </summary>
        public void MarkWinningContest(long contestId, bool isWinning)
        {
            lock (_winningContests)
            {
                _winningContests[contestId] = isWinning;
            }
        }

        public bool IsWinningContest(long contestId)
        {
            lock (_winningContests)
            {
                return _winningContests.ContainsKey(contestId) && _winningContests[contestId];
            }
        }


        /// <summary>
        /// Treats the value as milliseconds since the Unix epoch: 1000 gives one second past the
        /// epoch, with Kind Utc.
        /// </summary>
        public DateTime FromUnixTime(long unixTime)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddMilliseconds(unixTime);
        }

        /// <summary>
        /// Runs a pass immediately, then restarts the timer if one exists.
        /// </summary>
        public async Task OnAppResume()
        {
            await GameTimerElapsed().ConfigureAwait(false);
            OnPauseCancelled();
        }

        public void OnPauseCancelled()
        {
            lock (_timerLock)
            {
                if (_timer == null)
                {
                    return;
                }

                _timer.Start();
            }
        }

        /// <summary>
        /// Stops the timer but keeps it, so OnPauseCancelled can restart it.
        /// </summary>
        public void OnPaused()
        {
            lock (_timerLock)
            {
                if (_timer == null)
                {
                    return;
                }

                _timer.Stop();
            }
        }

        public void Dispose()
        {
            _appResumeWatcher.UnregisterListener(this);
            Reset();
        }

        /// <summary>
        /// Raised for subscribers; the booster purchase success handler calls this through
        /// IContestEventsNotifier.
        /// </summary>
        public void OnContestBoosterPurchased()
        {
            ContestBoosterPurchased();
        }
    }
}
