/*
 * Tracks one contest for ContestManager's polling loop. It offers an opponents request on a fixed
 * interval and a booster-info request on a date schedule, then stores whatever results
 * ContestManager hands back through SetResponse. Opponent results are cached per range with their
 * update time, and a response for one range also overwrites every smaller cached range. A booster
 * response moves the booster schedule to the next free-collect or booster-end moment.
 * GetContestInfo reads the manager's running-contest list and keeps the last match, so it still
 * answers after the contest leaves that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Features.Contests;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Common.Util;

namespace Solrivex.Features.Contests.Services
{
    internal class ActiveContestTracker : IContestStateTrackingController, IScheduledRequest
    {
        private readonly ContestManager _contestManager;
        private readonly IContestStateListener _stateListener;
        private readonly IUpdateSchedule _opponentsSchedule;
        private readonly ContestRequest _opponentsRequest;
        /// <summary>
        /// Last running-contest entry seen for ContestId; it stays null until GetContestInfo finds
        /// one.
        /// </summary>
        private RunningContestInfo _lastRunningContestInfo;
        /// <summary>
        /// Not readonly because ExtractBoosterInfo replaces it with a new DateSchedule after each
        /// booster response.
        /// </summary>
        private IUpdateSchedule _boostersSchedule;
        private readonly GetBoosterInfoRequest _boostersRequest;
        /// <summary>
        /// Null until the first booster response arrives, so GetBoosterInfo callers must handle
        /// null.
        /// </summary>
        private TimedValue<ContestBoosterDTO> _boostersResult;

        /// <summary>
        /// Keyed by the opponents request's Range. Both the reader and the writer lock on this
        /// dictionary itself.
        /// </summary>
        private readonly Dictionary<int, TimedValue<OpponentsAndPrizeDTO>> _opponentResults =
            new Dictionary<int, TimedValue<OpponentsAndPrizeDTO>>();

        public ActiveContestTracker(ContestManager contestManager, long contestId,
            IContestStateListener stateListener, IContestSettings contestSettings)
        {
            ContestId = contestId;
            _contestManager = contestManager;
            _stateListener = stateListener;
            // The settings value is taken as a number of seconds.
            _opponentsSchedule = new IntervalSchedule(TimeSpan.FromSeconds(contestSettings.OpponentsRefreshRate));
            _opponentsRequest = new OpponentsRequest(ContestId, 2);
            _boostersSchedule = new DateSchedule(DateTime.Now);
            _boostersRequest = new GetBoosterInfoRequest(ContestId);
        }

        public IContestStateListener Listener => _stateListener;

        public long ContestId { get; private set; }

        /// <summary>
        /// A match in the running list refreshes the cached copy. No match returns the previous
        /// copy, which is null if the contest was never seen.
        /// </summary>
        public RunningContestInfo GetContestInfo()
        {
            var runningContest = _contestManager.GetRunningContestsTracker().GetRunningContests()
                .FirstOrDefault(contest => contest.Id == ContestId);
            if (runningContest != null)
            {
                _lastRunningContestInfo = runningContest;
            }

            return _lastRunningContestInfo;
        }

        public TimedValue<ContestBoosterDTO> GetBoosterInfo() => _boostersResult;

        /// <summary>
        /// Tries the exact range first, then the smallest cached range above it, which fits
        /// SetResponse copying wider results into smaller keys. With keys {2, 5}, range 3 returns
        /// the entry for 5, and range 6 returns null.
        /// </summary>
        public TimedValue<OpponentsAndPrizeDTO> GetOpponentsAndPrize(int range)
        {
            lock (_opponentResults)
            {
                if (_opponentResults.ContainsKey(range))
                {
                    return _opponentResults[range];
                }

                var larger = _opponentResults.Keys.Where(r => r >= range).OrderBy(r => r).ToList();
                return larger.Count > 0 ? _opponentResults[larger[0]] : null;
            }
        }

        /// <summary>
        /// Lazy iterator: the schedules are checked only when the caller enumerates, and
        /// ContestManager does that once with ToList.
        /// </summary>
        public IEnumerable<ContestRequest> GetRequestsForUpdate()
        {
            if (_opponentsSchedule.NeedUpdate())
            {
                yield return _opponentsRequest;
            }

            if (_boostersSchedule.NeedUpdate())
            {
                yield return _boostersRequest;
            }
        }

        public void ResetOpponentsUpdateTime()
        {
            _opponentsSchedule.ResetUpdateTime();
        }

        public void ResetBoostersUpdateTime()
        {
            _boostersSchedule.ResetUpdateTime();
        }

        /// <summary>
        /// A booster request is approved whenever it matches. An opponents request must also still
        /// be due on the interval schedule, which earlier responses in the same pass may have
        /// moved.
        /// </summary>
        public bool NeedUpdate(ContestRequest request)
        {
            if (_boostersRequest.NeedRequestResult(request))
            {
                return true;
            }

            if (_opponentsRequest.NeedRequestResult(request) && _opponentsSchedule.NeedUpdate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Which requests count as matching is decided by NeedRequestResult.
        /// ContestManager.DoRequest uses this to pick which trackers receive a response.
        /// </summary>
        public bool NeedResponse(ContestResponse response) =>
            _opponentsRequest.NeedRequestResult(response.Request) || _boostersRequest.NeedRequestResult(response.Request);

        /// <summary>
        /// Booster data is pulled from any response that carries it before the opponents-specific
        /// handling runs.
        /// </summary>
        public void SetResponse(DateTime updateTime, ContestResponse response)
        {
            if (!NeedResponse(response))
            {
                throw new InvalidOperationException("Response not needed");
            }

            ExtractBoosterInfo(updateTime, response);

            if (response is OpponentsResponse opponentsResponse)
            {
                // The cast assumes that an OpponentsResponse always comes back with an
                // OpponentsRequest; anything else throws InvalidCastException.
                var opponentsRequest = (OpponentsRequest) opponentsResponse.Request;

                // The flag is set when 0 < Place <= NumberOfPrizes, so a value of true here means
                // the place is within the prizes; place 0 means no rank yet.
                _contestManager.MarkWinningContest(opponentsRequest.ContestId,
                    opponentsResponse.Result.Place > 0 && opponentsResponse.Result.Place <= opponentsResponse.Result.NumberOfPrizes);

                lock (_opponentResults)
                {
                    // With cached keys {1, 2} and a response for range 3, keys 1, 2 and 3 all end
                    // up holding this result and time.
                    _opponentResults[opponentsRequest.Range] = new TimedValue<OpponentsAndPrizeDTO>(updateTime,
                        opponentsResponse.Result);
                    // The keys are copied with ToList because assigning into the dictionary while
                    // enumerating its Keys would throw.
                    var lessRangeKeys = _opponentResults.Keys.Where(key => key < opponentsRequest.Range).ToList();
                    foreach (var key in lessRangeKeys)
                    {
                        _opponentResults[key] =
                            new TimedValue<OpponentsAndPrizeDTO>(updateTime, opponentsResponse.Result);
                    }
                }

                // The opponents interval restarts from the response time rather than from the
                // request time.
                _opponentsSchedule.SetUpdateTime(updateTime);
            }
        }

        /// <summary>
        /// Responses that do not implement IContestBoosterResponseHolder are ignored. Each positive
        /// delay replaces the schedule, so booster end wins when both are set: a free collect of
        /// 30000 ms and a booster end of 120000 ms leave the next check 120 s from now.
        /// </summary>
        private void ExtractBoosterInfo(DateTime updateTime, ContestResponse response)
        {
            if (response is IContestBoosterResponseHolder boosterResponse)
            {
                _boostersSchedule.SetUpdateTime(updateTime);

                var booster = boosterResponse.Result;
                // A null delay counts as zero. The new date is based on DateTime.Now rather than
                // updateTime.
                if (booster.MsToFreeCollect.GetValueOrDefault() > 0)
                {
                    _boostersSchedule = new DateSchedule(DateTime.Now.AddMilliseconds(booster.MsToFreeCollect.GetValueOrDefault()));
                }

                if (booster.MsToBoosterEnd.GetValueOrDefault() > 0)
                {
                    _boostersSchedule = new DateSchedule(DateTime.Now.AddMilliseconds(booster.MsToBoosterEnd.GetValueOrDefault()));
                }

                _boostersResult = new TimedValue<ContestBoosterDTO>(updateTime, boosterResponse.Result);
            }
        }
    }
}
