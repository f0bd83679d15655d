/*
 * Holds one IContestStateTrackingController behind a lock, so GetTracker and SetTracker from
 * different threads use the same monitor. GetTracker returns null until SetTracker has been
 * called.
 */
using Solrivex.Features.Contests.Services;

namespace Solrivex.Machines
{
    public class ContestStateTrackingControllerHolder
    {
        private readonly object _syncLock = new object();
        private IContestStateTrackingController _tracker;

        public IContestStateTrackingController GetTracker()
        {
            lock (_syncLock)
            {
                return _tracker;
            }
        }

        public void SetTracker(IContestStateTrackingController tracker)
        {
            lock (_syncLock)
            {
                _tracker = tracker;
            }
        }
    }
}
