/*
 * Leaf state that always reports itself finished and calls DoFinish as soon as it has been
 * entered. A parent's SendEvent skips it because it is not a BaseState.
 */
using Pulse.Events;

namespace Pulse.Fsm
{
    public class FinalState : AbstractState
    {
        public FinalState () : this (null)
        {
        }

        public FinalState (BaseState parent) : base (parent)
        {

        }

        public override bool IsFinished ()
        {
            return true;
        }

        protected override void OnEntering (Event e)
        {
        }

        protected override void OnEntered (Event e)
        {
            DoFinish ();
        }

        protected override void OnExit (Event e)
        {
        }
    }
}
