/*
 * Carries one firing of a transition from trigger to completion. For a change of state, DoTrigger
 * exits the source, starts entering the target and runs the transition; the target's DoEnter waits
 * until the transition reports Finished. For a self-transition, it only completes a pending entry
 * before running the transition. When the transition finishes or is interrupted, the context
 * unsubscribes from it and raises Released so its owner can drop it.
 */
using System;
using Pulse.Events;

namespace Pulse.Fsm
{
    public class TransitionContext
    {
        public Action<TransitionContext> Released;

        private readonly bool _changingState;
        private Event _e;

        public readonly AbstractTransition Transition;
        public readonly AbstractState SourceState;
        public readonly AbstractState TargetState;

        public TransitionContext(AbstractTransition transition)
        {
            Transition = transition;
            TargetState = transition.TargetState;
            SourceState = transition.SourceState;
            // True when the transition leads to a different state; a self-transition neither exits
            // nor re-enters its state.
            _changingState = Transition.SourceState != Transition.TargetState;
            transition.Interrupted += Release;
            transition.Finished += OnFinishTransition;
        }

        public void DoTrigger (Event e)
        {
            // Kept for the deferred DoEnter call made once the transition finishes.
            _e = e;
            if (_changingState)
            {
                SourceState.DoExit (e);
                TargetState.DoEntering (e);
            }
            else
            {
                // A self-transition on a state that is still entering first completes that entry.
                if (TargetState.Status == StateStatus.Entering)
                    TargetState.DoEnter (e);
            }
            Transition.DoTrigger (e);
        }

        public void DoInterrupt()
        {
            Transition.DoInterrupt();
        }

        private void OnFinishTransition ()
        {
            // Release runs before DoEnter, so the owner already holds no running context while the
            // target finishes entering. An interrupted change goes through Release alone and never
            // calls DoEnter on the target.
            Release ();
            if (_changingState)
                Transition.TargetState.DoEnter (_e);
        }

        private void Release ()
        {
            // Unsubscribing first means a later Finished or Interrupted on the same transition no
            // longer reaches this context.
            Transition.Interrupted -= Release;
            Transition.Finished -= OnFinishTransition;
            if (Released != null) Released (this);
        }
    }
}
