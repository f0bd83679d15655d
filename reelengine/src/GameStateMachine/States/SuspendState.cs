/*
 * An exclusive state that logs each lifecycle step and never reports itself finished. Any check on
 * its IsFinished therefore never passes, for example the target check in the repost transitions.
 */
using MetroLog;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl.src;

namespace ReelEngine.GameStateMachine.States
{
    public class SuspendState : ExclusiveState
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SuspendState");

        public SuspendState(BaseState parent, string id)
            : base(parent)
        {
            Id = id;
            // A zero-length enter action as in ResponseState, though here it has no effect on
            // completion.
            EnterAction = new EmptyIntervalAction(0);
        }

        public override bool IsFinished()
        {
            // Always false; unlike ResponseState, no flag tracks entry.
            return false;
        }

        protected override void OnEntered(Event e)
        {
            Log.Info($"Entered: {Id}");
            ReelEngineTestLogger.AddTestLog($"GSM state entered: {Id}");
            base.OnEntered(e);
        }

        protected override void OnEntering(Event e)
        {
            Log.Trace($"Entering: {Id}");
            ReelEngineTestLogger.AddTestLog($"GSM state entering: {Id}");
            base.OnEntering(e);
        }

        protected override void OnExit(Event e)
        {
            Log.Trace($"Exit: {Id}");
            ReelEngineTestLogger.AddTestLog($"GSM state exited: {Id}");
            base.OnExit(e);
        }
    }
}
