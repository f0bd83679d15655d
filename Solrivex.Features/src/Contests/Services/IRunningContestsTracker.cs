/*
 * Declares a tracker of running contests. It lists them, looks one up by id or machine, and raises
 * start and finish events, between its start and stop tracking calls.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Contests.Services
{
    public interface IRunningContestsTracker
    {
        IReadOnlyList<RunningContestInfo> GetRunningContests();

        event Action<ContestEventArgs> ContestStarted;
        event Action<ContestEventArgs> ContestFinished;

        RunningContestInfo GetContestById(long contestId);
        RunningContestInfo GetRunningContestForMachine(Machine slot);
        
        void StartTrackingContests();
        void StopTrackingContests();
    }
}
