/*
 * An exclusive state with a zero-length enter action that logs each lifecycle step. It reports
 * finished only after it has been entered and its enter action is done. The finished flag is set
 * on entry and cleared on exit. A re-entered state therefore counts as unfinished again until
 * OnEntered runs.
 */
using MetroLog;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl.src;

namespace ReelEngine.GameStateMachine.States
{
    public class ResponseState : ExclusiveState
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ResponseState");

        private bool _isFinished;

        public ResponseState(BaseState parent, string id)
            : base(parent)
        {
            // A zero-duration action, so completion in practice depends on the entered flag.
            EnterAction = new EmptyIntervalAction(0);
            Id = id;
        }

        public override bool IsFinished()
        {
            if (EnterAction.IsDone && _isFinished)
            {
                return true;
            }
            return false;
        }

        protected override void OnEntered(Event e)
        {
            Log.Info($"Entered: {Id}");
            ReelEngineTestLogger.AddTestLog($"GSM state entered: {Id}");
            _isFinished = true;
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
            _isFinished = false;
            base.OnExit(e);
        }
    }
}
