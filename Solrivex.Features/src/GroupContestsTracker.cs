/*
 * Tracks one group contest for one machine by polling two server requests on separate schedules.
 * The running-contest-by-machine request repeats on an interval taken from the contest settings.
 * The booster-info request uses a date schedule that is already due at construction. A poller
 * takes the due requests from GetRequestsForUpdate and hands each reply to SetResponse, which
 * stores the data and stamps the matching schedule; booster replies can also move the next booster
 * fetch to a server-given time. Callers read the latest stored values through GetBoosterInfo and
 * GetContestInfo.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features
{
    public class GroupContestsTracker : IScheduledRequest, IContestStateTrackingController
    {
        private IntervalSchedule Schedule { get; set; }

        /// <summary>
        /// Latest booster reply with the time it was received; null until the first booster
        /// response arrives.
        /// </summary>
        private TimedValue<ContestBoosterDTO> _boostersResult;
        /// <summary>
        /// Not readonly because ExtractBoosterInfo replaces it with a new DateSchedule whenever the
        /// server reports a positive wait.
        /// </summary>
        private IUpdateSchedule _boostersSchedule;

        private readonly GetBoosterInfoRequest _boostersRequest;
        private readonly RunningContestByMachineRequest _runningContestByMachuneRequest; 

        private readonly object _syncLock = new object();
        private readonly IUpdateSchedule _getRunningContestByMachineSchedule;
        /// <summary>
        /// Replaced under _syncLock on each contest reply, and set to null when the reply carries
        /// no contest.
        /// </summary>
        private RunningContestInfo _runningContestInfo;

        public long ContestId { get; private set; }

        public GroupContestsTracker(TimeSpan timeSpan, IContestSettings contestSettings,
            RunningContestInfo contestInfo, string machineId)
        {
            Schedule = new IntervalSchedule(timeSpan);
            ContestId = contestInfo.Info.Id;
            _runningContestInfo = contestInfo;
            _getRunningContestByMachineSchedule = new IntervalSchedule(TimeSpan.FromSeconds(contestSettings.OpponentsRefreshRate));
            // A DateSchedule at the current moment makes the first booster request due on the
            // first poll.
            _boostersSchedule = new DateSchedule(DateTime.Now);

            _boostersRequest = new GetBoosterInfoRequest(ContestId);

            // machineId must be a decimal integer string; long.Parse throws on null or non-numeric
            // input, so construction fails.
            _runningContestByMachuneRequest = new RunningContestByMachineRequest(long.Parse(machineId));
        }

        public TimedValue<ContestBoosterDTO> GetBoosterInfo()
        {
            return _boostersResult;
        }

        public RunningContestInfo GetContestInfo()
        {
            return _runningContestInfo;
        }

        public TimedValue<OpponentsAndPrizeDTO> GetOpponentsAndPrize(int range)
        {
            return null;
        }

        public IEnumerable<ContestRequest> GetRequestsForUpdate()
        {
            // This is an iterator, so the schedules are checked when the caller enumerates the
            // result, not when the method is called.
            if (_getRunningContestByMachineSchedule.NeedUpdate())
            {
                yield return _runningContestByMachuneRequest;
            }
            if (_boostersSchedule.NeedUpdate())
            {
                yield return _boostersRequest;
            }
        }

        public bool NeedResponse(ContestResponse response)
        {
            return _runningContestByMachuneRequest.NeedRequestResult(response.Request)
                    || _boostersRequest.NeedRequestResult(response.Request);
        }

        public bool NeedUpdate(ContestRequest request)
        {
            // A booster request counts as needing an update regardless of its schedule, while the
            // running-contest request also needs its interval to be due.
            if (_boostersRequest.NeedRequestResult(request)) 
            {
                return true;
            }

            if (_runningContestByMachuneRequest.NeedRequestResult(request) 
                && _getRunningContestByMachineSchedule.NeedUpdate()) 
            {
                return true;
            }

            return false;
        }

        public void ResetOpponentsUpdateTime()
        {
            _getRunningContestByMachineSchedule.ResetUpdateTime();
        }

        public void SetResponse(DateTime updateTime, ContestResponse response)
        {
            if (!NeedResponse(response))
            {
                throw new InvalidOperationException("Response not needed");
            }

            // Runs for every accepted response and does nothing unless the response carries
            // booster data.
            ExtractBoosterInfo(updateTime, response);

            if (response is RunningContestsByMachineResponse)
            {
                var runningContestResponse = (RunningContestsByMachineResponse)response;
                var contestByMachineRequest = (RunningContestByMachineRequest)runningContestResponse.Request;

                lock (_syncLock)
                {
                    _runningContestInfo = runningContestResponse.Result.Contest != null ?
                        new RunningContestInfo(updateTime, runningContestResponse.Result.Contest) : null;
                }

                _getRunningContestByMachineSchedule.SetUpdateTime(updateTime);
            }
        }

        private void ExtractBoosterInfo(DateTime updateTime, ContestResponse response)
        {
            if (response is IContestBoosterResponseHolder)
            {
                _boostersSchedule.SetUpdateTime(updateTime);

                var info = ((IContestBoosterResponseHolder)response).Result;

                if (info.MsToFreeCollect.GetValueOrDefault() > 0)
                {
                    _boostersSchedule = new DateSchedule(DateTime.Now.AddMilliseconds(
                        info.MsToFreeCollect.GetValueOrDefault()));
                }

                // Assigned after the free-collect check, so when both waits are positive the
                // booster-end wait decides the next fetch: for example, 30000 ms to free collect
                // and 5000 ms to end gives a fetch due 5 seconds from now.
                if (info.MsToBoosterEnd.GetValueOrDefault() > 0)
                {
                    _boostersSchedule = new DateSchedule(DateTime.Now.AddMilliseconds(
                        info.MsToBoosterEnd.GetValueOrDefault()));
                }

                _boostersResult = new TimedValue<ContestBoosterDTO>(updateTime, info);
            }
        }

        public void ResetBoostersUpdateTime()
        {
            _boostersSchedule.ResetUpdateTime();
        }
    }
}
