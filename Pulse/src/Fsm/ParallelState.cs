/*
 * Composite state whose children are all active at once. It handles only self-transitions, where a
 * child's transition leads back to that same child. It keeps at most one running TransitionContext
 * per child, and a new trigger interrupts that child's earlier one. On exit, every context still
 * running is interrupted.
 */
using Pulse.Events;
using System.Collections.Generic;

namespace Pulse.Fsm
{
    public class ParallelState : BaseState
    {
        private readonly Dictionary<AbstractState, TransitionContext> _activeTransitionContext;

        public ParallelState () : this (null)
        {
        }

        public ParallelState (BaseState parent) : base (parent)
        {
            _activeTransitionContext = new Dictionary<AbstractState, TransitionContext> ();
        }
            
        public override IReadOnlyList<AbstractState> GetActiveStates()
        {
            return children.All;
        }

        protected override void ProcessTriggeredTransitions(Event e, AbstractTransition transition)
        {
            AbstractState sourceState = transition.SourceState;
            AbstractState targetState = transition.TargetState;
            // Transitions that would move between children are ignored, since every child is
            // already active.
            if (targetState != sourceState)
                return;
            TransitionContext activeContext = null;
            _activeTransitionContext.TryGetValue(sourceState, out activeContext);
            if (activeContext != null) activeContext.DoInterrupt();
            TransitionContext transitionContext = new TransitionContext(transition);
            // Source and target are the same state, so removing by TargetState drops the entry
            // stored under the source.
            transitionContext.Released += (c) => _activeTransitionContext.Remove(c.TargetState);
            _activeTransitionContext[targetState] = transitionContext;
            transitionContext.DoTrigger (e);
        }

        protected override void OnExit (Event e)
        {
            base.OnExit (e);
            foreach (TransitionContext context in _activeTransitionContext.Values)
            {
                context.DoInterrupt ();
            }
        }
    }
}
