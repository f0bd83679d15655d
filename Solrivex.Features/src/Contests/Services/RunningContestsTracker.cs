/*
 * Keeps the client's list of running contests current from scheduled server requests and raises
 * start and finish events when it changes. Callers ask GetRequestsForUpdate and NeedUpdate, then
 * pass the responses that NeedResponse accepts to SetResponse. SetResponse records the update time
 * on the interval schedule and merges either a per-machine result or a full list into
 * _lastRunningContests. Every read and write of that list happens under _contestsUpdateLock, and
 * events are raised after the lock is released. StartTrackingContests and StopTrackingContests
 * drive the schedule by setting its update time to MinValue or MaxValue.
 */
namespace Solrivex.Features.Contests.Services
{
    using System;
    using System.Collections.Generic;
    using MetroLog;

    using Solrivex.Features.Common;
    using Solrivex.Network.Api.Contests.Dto;
    using Solrivex.Network.Api.Game.Dto;
    using System.Linq;

    internal class RunningContestsTracker : IScheduledRequest, IRunningContestsTracker
    {
        public static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<RunningContestsTracker>();
        private readonly IAppState _appState;

        public RunningContestsTracker(TimeSpan timeSpan, IAppState appState)
        {
            _appState = appState;
            Schedule = new IntervalSchedule(timeSpan);
        }

        private IntervalSchedule Schedule { get; set; }

        private readonly object _contestsUpdateLock = new object ();
        private readonly List<RunningContestInfo> _lastRunningContests = new List<RunningContestInfo>();

		/// <summary>
		/// This one request instance is reused for every full-list update.
		/// </summary>
		private readonly RunningContestsRequest _fullRequest = new RunningContestsRequest();

		/// <summary>
		/// Both events start with a no-op handler, so they hold a delegate even before anyone
		/// subscribes.
		/// </summary>
		public event Action<ContestEventArgs> ContestStarted = new Action<ContestEventArgs>((ContestEventArgs a) => {});
		public event Action<ContestEventArgs> ContestFinished = new Action<ContestEventArgs>((ContestEventArgs a) => {});

        /// <summary>
        /// Searches a snapshot taken under the lock and returns null when no running contest has
        /// that id.
        /// </summary>
        public RunningContestInfo GetContestById(long contestId)
        {
	        var contests = GetRunningContests();

	        return contests.FirstOrDefault(c => c.Id == contestId);
        }

        /// <summary>
        /// Looks for the machine's Id in each contest's machine list and returns the first match,
        /// or null.
        /// </summary>
        public RunningContestInfo GetRunningContestForMachine(Machine slot)
        {
	        var contests = GetRunningContests();

	        return contests.FirstOrDefault(c => c.Info.Machines.Contains(slot.Id));
        }

        /// <summary>
        /// MinValue makes the interval schedule due on its next check, because MinValue plus the
        /// interval is already in the past.
        /// </summary>
        public void StartTrackingContests()
        {
            Schedule.SetUpdateTime(DateTime.MinValue);
        }

        /// <summary>
        /// MaxValue falls inside IntervalSchedule's stopped range, so NeedUpdate stays false until
        /// SetResponse or StartTrackingContests records a new time.
        /// </summary>
        public void StopTrackingContests()
        {
            Schedule.SetUpdateTime(DateTime.MaxValue);
        }

        /// <summary>
        /// Yields exactly one request: a per-machine request when a machine is active, with its Id
        /// converted to long, and the shared full-list request otherwise.
        /// </summary>
        public IEnumerable<ContestRequest> GetRequestsForUpdate()
        {
            if (_appState.ActiveMachine != null)
                yield return new RunningContestByMachineRequest(Convert.ToInt64(_appState.ActiveMachine.Id));
            else
                yield return _fullRequest;
        }

        public bool NeedUpdate(ContestRequest request)
        {
            return (request is RunningContestByMachineRequest || request is RunningContestsRequest) && Schedule.NeedUpdate();
        }

        public bool NeedResponse(ContestResponse response)
        {
	        return response is RunningContestsResponse || response is RunningContestsByMachineResponse;
        }

        public void SetResponse(DateTime updateTime, ContestResponse response)
        {
            // The time is stored before merging, so the next interval counts from this response.
            Schedule.SetUpdateTime(updateTime);

            if (response is RunningContestsByMachineResponse)
            {
                UpdateRunningContests(updateTime, (RunningContestsByMachineResponse) response);
            }
            else if (response is RunningContestsResponse)
            {
	            UpdateRunningContests(updateTime, ((RunningContestsResponse) response).Result);
            }
        }

        /// <summary>
        /// Replaces only the entry that covers the requested machine and carries the other contests
        /// over unchanged. Example: with the list {A on m1, B on m2} and a response for m1
        /// returning C, newContestsLocal becomes {B, C}, A is reported finished and C started.
        /// </summary>
        private void UpdateRunningContests(DateTime updateTime, RunningContestsByMachineResponse newContests)
        {
            var resultDoto = newContests.Result?.Contest;

            // RunningContestByMachineRequest must have non empty MachineIds set
            var machineId = ((RunningContestByMachineRequest)newContests.Request).MachineId.ToString();

            RunningContestInfo newlyStarted = null;
            RunningContestInfo finished = null;

            lock (_contestsUpdateLock)
            {
                // The machine id is matched as a string against each contest's machine list.
                var oldContest = _lastRunningContests.FirstOrDefault(rc => rc.Info.Machines.Contains(machineId));
                var newContestsLocal = _lastRunningContests.Where(rc => rc != oldContest).ToList();

                // Refreshing the same contest raises no event; a different contest on the machine
                // counts as a finish and a start.
                if (oldContest != null && resultDoto != null)
                {
					var refreshedContest = new RunningContestInfo(updateTime, resultDoto);
					newContestsLocal.Add(refreshedContest);
					if (oldContest.Info.Id != resultDoto.Id)
					{
						finished = oldContest;
						newlyStarted = refreshedContest;
					}
                }

                // There was no contest before and there is none now, so the list is left as it is
                // and no event fires.
                if (oldContest == null && resultDoto == null)
                {
                    return;
                }

                if (oldContest == null && resultDoto != null)
                {
					var newContest = new RunningContestInfo(updateTime, resultDoto);
                    newContestsLocal.Add(newContest);

                    newlyStarted = newContest;
                }

                // The old entry is already absent from newContestsLocal, so removing it only needs
                // the finish event.
                if (oldContest != null && resultDoto == null)
                {
                    finished = oldContest;
                }

                _lastRunningContests.Clear();
                _lastRunningContests.AddRange(newContestsLocal);
            }

            // Events are raised after the lock is released, so handlers run without holding it;
            // when one contest replaces another, the start is raised before the finish.
            if (newlyStarted != null)
                OnContestStarted(newlyStarted);
            if (finished != null)
                OnContestFinished(finished);
        }

        /// <summary>
        /// A null result or null Items counts as an empty list, which removes every tracked contest
        /// and raises a finish for each. The Items list itself is passed on, so VerifyContests
        /// removes entries from the response's own list.
        /// </summary>
        private void UpdateRunningContests(DateTime updateTime, GetRunningContestsResponse result)
        {
            var newContests = new List<DetailedContestInfoDTO>();
            if (result != null && result.Items != null)
            {
                newContests = result.Items;
            }

            List<RunningContestInfo> added;
            List<RunningContestInfo> removed;
            lock (_contestsUpdateLock)
            {
                UpdateRunningContests(updateTime, newContests, out added, out removed);
            }
            // Every start is raised before any finish.
            foreach (var contestInfo in added)
            {
                OnContestStarted(contestInfo);
            }
            foreach (var contestInfo in removed)
            {
                OnContestFinished(contestInfo);
            }
        }

	    private void OnContestStarted(RunningContestInfo contestInfo)
        {
	        if (ContestStarted != null)
	            ContestStarted(new ContestEventArgs(contestInfo));
        }

	    private void OnContestFinished(RunningContestInfo contestInfo)
        {
	        if (ContestFinished != null)
	            ContestFinished(new ContestEventArgs(contestInfo));
        }

        /// <summary>
        /// Its only caller holds _contestsUpdateLock while it changes the list. Contests still
        /// present are replaced in place with fresh info stamped updateTime, missing ones go to
        /// removed, and unseen ones go to added. Example: tracked {1,2} and response {2,3} give 2
        /// refreshed, 1 removed and 3 added, so the list becomes {2,3}.
        /// </summary>
        private void UpdateRunningContests(DateTime updateTime, List<DetailedContestInfoDTO> newContests, out List<RunningContestInfo> added, out List<RunningContestInfo> removed)
        {
            VerifyContests(newContests);

            removed = new List<RunningContestInfo>();
            for (var i = 0; i < _lastRunningContests.Count; i++)
            {
                var contest = _lastRunningContests[i];
                var newContest = newContests.FirstOrDefault(c => c.Id == contest.Info.Id);
                if (newContest == null)
                {
                    removed.Add(contest);
                }
                else
                {
                    _lastRunningContests[i] = new RunningContestInfo(updateTime, newContest);
                }
            }
            // At this point _lastRunningContests still holds the refreshed entries, so contests
            // that are already tracked are left out of added.
            added = newContests.Where(nc => nc.Machines != null && nc.Machines.Count > 0).
                Where(nc => _lastRunningContests.All(c => c.Info.Id != nc.Id)).Select(nc => new RunningContestInfo(updateTime, nc)).ToList();
            foreach (var contest in removed)
            {
                _lastRunningContests.Remove(contest);
            }
            _lastRunningContests.AddRange(added);
        }

        /// <summary>
        /// Drops bad entries from the list in place and logs each one by id. It first drops
        /// contests with no machines, then every contest that shares a machine with a contest of a
        /// different id. Both sides of a clash are dropped, because the clash list is built before
        /// any removal: A{1,2}, B{2,3} and C{4} leave only C.
        /// </summary>
        private void VerifyContests(List<DetailedContestInfoDTO> contests)
        {
            var contestsWithoutMachinesOrWithEmptyMachineList = contests.Where(rc => rc.Machines == null || rc.Machines.Count == 0).ToList();
            foreach (var noMachineContest in contestsWithoutMachinesOrWithEmptyMachineList)
            {
                Log.Error("Running contests verification: contest without machines " + noMachineContest.Id);
                contests.Remove(noMachineContest);
            }

            var contestsWithDuplicatedMachines = contests.Where(rc => rc.Machines != null).Where(rc => contests.Any(rc2 => rc.Id != rc2.Id && rc2.Machines != null && rc.Machines.Any(m => rc2.Machines.Contains(m)))).ToList();
            foreach (var nonUniqueMachineContest in contestsWithDuplicatedMachines)
            {
                Log.Error("Running contests verification: contests with non-unique machines " + nonUniqueMachineContest.Id);
                contests.Remove(nonUniqueMachineContest);
            }
        }

	    /// <summary>
	    /// Returns a copy taken under the lock, so callers can iterate it while updates go on.
	    /// </summary>
	    public IReadOnlyList<RunningContestInfo> GetRunningContests()
       {
           lock (_contestsUpdateLock)
           {
               return _lastRunningContests.ToArray();
           }
        }
	}
}
