/*
 * Runs its children one at a time. Entering activates the initial child, and each triggered
 * transition swaps its source out for its target while a TransitionContext drives the exit, the
 * transition itself and the target's entry. Only one transition context is kept at a time, and
 * starting another interrupts the running one.
 */
using System.Collections.Generic;
using Pulse.Events;
using Pulse.Rules;

namespace Pulse.Fsm
{
    public class ExclusiveState : BaseState
    {
        private readonly List<AbstractState> _activeState;
        private TransitionContext _activeContext;
        private AbstractState _initialState;

        public ExclusiveState () : this (null)
        {

        }

        public ExclusiveState (BaseState parent) : base(parent)
        {
            _activeState = new List<AbstractState> ();
            children.ComponentAdded += Children_ComponentAdded;
        }

        private void Children_ComponentAdded(AbstractState obj)
        {
            // The first child added becomes the initial state unless one is set explicitly.
            if (_initialState == null) _initialState = obj;
        }

        public AbstractState InitialState
        {
            get { return _initialState; }
            set
            {
                // Throws InvalidOperationException for a state whose parent is not this one. Null
                // is accepted and leaves nothing to activate on entry.
                _initialState = value;
                if(_initialState != null)
                {
                    if(_initialState.ParentState != this)
                        throw new System.InvalidOperationException ();
                }
            }
        }
        
        protected override void ProcessTriggeredTransitions(Event e, AbstractTransition transition)
        {
            AbstractState sourceState = transition.SourceState;
            AbstractState targetState = transition.TargetState;

            // A transition without a target changes nothing here.
            if (targetState == null)
                return;

            // Any running transition is interrupted before the new one starts. If the interruption
            // releases the old context, its handler clears the field first, and the new context
            // then replaces it.
            if (_activeContext != null) _activeContext.DoInterrupt ();
            TransitionContext transitionContext = new TransitionContext(transition);
            transitionContext.Released += (c) => _activeContext = null;
            _activeContext = transitionContext;

            // The active list is updated before DoTrigger, so the target already counts as active
            // while the transition runs.
            _activeState.Remove (sourceState);
            _activeState.Add (targetState);

            transitionContext.DoTrigger (e);
        }

        public override IReadOnlyList<AbstractState> GetActiveStates()
        {
            return _activeState;
        }

        protected override void OnEntering (Event e)
        {
            // The initial child must be added before base.OnEntering, so that it is the child that
            // receives DoEntering.
            if (_initialState != null)
                _activeState.Add (_initialState);
            base.OnEntering (e);
        }

        protected override void OnExit (Event e)
        {
            // Children are exited first, then any running transition is interrupted, and the list
            // is cleared so the next entry starts again from the initial state.
            base.OnExit (e);
            if (_activeContext != null) _activeContext.DoInterrupt ();
            _activeState.Clear ();
        }
    }
}
