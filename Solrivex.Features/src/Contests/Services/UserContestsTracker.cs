/*
 * Decides when to request rewards for contests the current user has joined. Each running user
 * contest gets a one-shot scheduled entry keyed by contest id, due just after the contest ends.
 * CheckEndedContests refreshes those entries from the running-contests tracker, then rewards and
 * drops each entry whose schedule is due. A contest that is no longer running when it is tracked
 * is rewarded at once.
 */
namespace Solrivex.Features.Contests.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;


    internal class UserContestsTracker : IUserContestsTracker
    {
        private readonly ContestManager _contestManager;
        private readonly IContestRewardManager _contestRewardManager;
        private readonly int _maxRewardRequestDelay;
        /// <summary>
        /// Guarded by locking the dictionary itself, and keyed by contest id, which matches the
        /// OpponentsRequest's ContestId used for removal.
        /// </summary>
        private readonly Dictionary<long, SingleScheduledRequest> _trackEndedContestsRequests = new Dictionary<long, SingleScheduledRequest>();

        public UserContestsTracker(ContestManager contestManager, IContestRewardManager contestRewardManager, int maxRewardRequestDelay)
        {
            _contestManager = contestManager;
            _contestRewardManager = contestRewardManager;
            _maxRewardRequestDelay = maxRewardRequestDelay;
        }

        public void TrackUserContest(long contestId)
        {
            var contestInfo = _contestManager.GetRunningContestsTracker().GetContestById(contestId);
            if (contestInfo != null)
            {
                lock (_trackEndedContestsRequests)
                {
                    // Assigning by key replaces any earlier entry, which also draws a new random
                    // delay and resets the update time to MinValue.
                    _trackEndedContestsRequests[contestId] = new SingleScheduledRequest(
                        new OpponentsRequest(contestId, 0),
                        new PartionedResultSchedule(contestId, contestInfo.EndTime.AddSeconds(1), _contestManager, _maxRewardRequestDelay));
                }
                return;
            }
            _contestRewardManager.RewardContest(contestId);
        }

        public void CheckEndedContests()
        {
            var trackInfo = _contestManager.GetRunningContestsTracker().GetRunningContests();
            // A null IncludesCurrentUser counts as not joined.
            var runningUserContestIds = trackInfo.Where(rc => rc.Info.IncludesCurrentUser ?? false).Select(rc => rc.Id).ToList();

            foreach (var runningContestId in runningUserContestIds)
            {
                TrackUserContest(runningContestId);
            }

            lock (_trackEndedContestsRequests)
            {
                // Copied to a list so that entries can be removed from the dictionary inside the
                // loop.
                var unhandledRequests = _trackEndedContestsRequests.Values.Where(sr => sr.Schedule.NeedUpdate()).ToList();
                foreach (var endedContest in unhandledRequests)
                {
                    var endedContestId = ((OpponentsRequest)endedContest.Request).ContestId;
                    _contestRewardManager.RewardContest(endedContestId);
                    _trackEndedContestsRequests.Remove(endedContestId);
                }
            }
        }

        private class PartionedResultSchedule : ScheduleBase
        {
            private readonly long _contestId;
            private readonly ContestManager _contestManager;
            private readonly DateTime _contestEnd;
            private readonly int _delay;

            public PartionedResultSchedule(long contestId, DateTime contestEnd, ContestManager contestManager, int maxRewardRequestDelay)
            {
                // Random.Next gives a value from 0 up to maxRewardRequestDelay minus one, in
                // seconds, and gives 0 when the maximum is 0.
                _delay = new Random().Next(maxRewardRequestDelay);
                _contestId = contestId;
                _contestManager = contestManager;
                _contestEnd = contestEnd;
            }

            public override bool NeedUpdate()
            {
                // Only winning contests wait the random delay. With end plus 1s stored and a delay
                // of 40, a winner is due 41 seconds after the end and everyone else 1 second
                // after.
                var delay = _contestManager.IsWinningContest(_contestId) ? _delay : 0;
                var scheduleTime = _contestEnd.AddSeconds(delay);
                return scheduleTime <= DateTime.Now && UpdateTime < scheduleTime;
            }
        }
    }
}
