/*
 * Declares the contest hub, which also carries the booster purchase event from IContestEvents. It
 * hands out the running and user contest trackers, initializes contests and history, and runs
 * requests. It keeps a schedule of recurring requests and registers opponent trackers per contest.
 * It coordinates the contest panel's minimized and maximized states through lock, notify calls and
 * events.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
    public interface IContestManager : IContestEvents
    {
        int DurationAppearingPopupBeforeAutoCloseInMs { get; }

        IRunningContestsTracker GetRunningContestsTracker();

        Task InitContests();

        Task InitHistory();

        void AddToSchedule(IScheduledRequest scheduledRequest);
        void RemoveFromSchedule(IScheduledRequest scheduledRequest);

        /// <summary>
        /// Returns a controller for the given contest that callers later pass to
        /// UnregisterOpponentsTracker.
        /// </summary>
        IContestStateTrackingController RegisterOpponentsTracker(long contestId, IContestStateListener listener);
        void UnregisterOpponentsTracker(IContestStateTrackingController tracker);

        Task DoRequest(ContestRequest request);

        IUserContestsTracker GetUserContestsTracker();

        bool FeatureEnabled { get; }

        void LockPanelInMinimizedState();
        void UnlockMinimized();
        
        void Reset();
        
        event Action PanelShouldBeMinimized;
        
        event Action UnlockPanelMinimized;
        
        void NotifyPanelMaximized();
        void NotifyPanelMinimized();
        
        event Action PanelMaximized;
        event Action PanelMinimized;

        Task<string> GetContestNameById(long contestId);
    }
}
