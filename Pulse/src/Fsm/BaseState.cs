/*
 * Base for composite states that own child states and outgoing transitions and route events
 * through the hierarchy. SendEvent first pushes an event down into every active child. It then
 * lets this state pick one transition among the children and hands it to the subclass's
 * ProcessTriggeredTransitions, so the deepest states react before their parents. Subclasses decide
 * which children are active and how a triggered transition changes that. Entering, completion of
 * entering and exit are forwarded to the active children in turn, and Start and Stop drive the
 * whole tree from the top.
 */
using System;
using System.Collections.Generic;
using Pulse.Components;
using Pulse.Events;
using Pulse.Rules;

namespace Pulse.Fsm
{
    public abstract class BaseState : AbstractState, IEventListener
    {
        /// <summary>
        /// Raised after an event has been routed through the children, unless blocking or a
        /// finished state dropped it first.
        /// </summary>
        public Action<Event> EventPosted;
        internal readonly List<AbstractTransition> transitions;
        private State _state;
        private bool _isFinished;

        protected BaseState(BaseState parent) : base(parent)
        {
            transitions = new List<AbstractTransition>();
        }

        public void AddTransition(AbstractTransition transition)
        {
            if (transition != null)
            {
                transition.SourceState = this;
            }
        }

        /// <summary>
        /// Busca las transiciones de este estado con la id especificada
        /// </summary>
        /// <param name="id">Identificador de la transicion</param>
        public List<AbstractTransition> FindTransitionById (string id)
        {
            List<AbstractTransition> list = new List<AbstractTransition> ();
            for (int i = 0; i < transitions.Count; i++) {
                if (transitions[i].Id == id) list.Add (transitions[i]);
            }

            return list;
        }

        public T FindTransitionById<T>(string id) where T: class
        {
            return FindTransitionById (id) as T;
        }

        public List<T> FindAllTransitionsById<T>(string id) where T: class
        {
            List<T> transitions = new List<T>();
            FindAllTransitionsById(id, transitions);
            return transitions;
        }

        public void FindAllTransitionsById<T>(string id, ICollection<T> collection) where T:class
        {
            int n = transitions.Count;
            for (int i = 0; i < n; i++)
            {
                AbstractTransition t = transitions[i];
                if (t.Id == id && t is T)
                    collection.Add(t as T);
            }

            // Recurses into every child, active or not, after this state's own matches, so results
            // come depth-first with each parent before its children.
            IReadOnlyList<AbstractState> all = children.All;
            n = all.Count;
            for (int i = 0; i < n; i++)
            {
                BaseState b = all[i] as BaseState;
                if (b != null)
                {
                    b.FindAllTransitionsById(id, collection);
                }
            }
        }

        public IReadOnlyList<AbstractState> Children
        {
            get { return children.All; }
        }

        public IReadOnlyList<AbstractTransition> Transitions
        {
            get { return transitions; }
        }

        /// <summary>
        /// Si esta estado esta bloqueado, ignora cualquier evento
        /// Los eventos bloqueados no seran procesados, y tampoco llegaran
        /// a los estados hijos.
        /// </summary>
        public bool BlockEvents { get; set; }

        public void SendEvent (Event e)
        {
            // A finished state also drops events, so nothing reaches its children or EventPosted
            // until OnExit clears the flag.
            if (BlockEvents) return;
            if (_isFinished) return;

            IReadOnlyList<AbstractState> activeStates = GetActiveStates ();
            for (int t = 0; t < activeStates.Count; t++) {
                BaseState state = activeStates[t] as BaseState;
                // Children that are not composite states, such as a FinalState, are skipped, so
                // their transitions are never tested.
                if (state == null)
                    continue;

                // Recursing first lets a nested state react to the event before this level chooses
                // a transition.
                state.SendEvent (e);

                IReadOnlyList<AbstractTransition> transitions = state.transitions;
                AbstractTransition selectedTransition = null;
                for (int i = 0; i < transitions.Count; i++) {
                    AbstractTransition transition = transitions [i];
                    if (transition.EventTest (e)) {
                        // Only transitions between two direct children of this state qualify; when
                        // several match, the last one in the list wins.
                        if (transition.SourceState.ParentState == this && transition.TargetState.ParentState == this)
                            selectedTransition = transition;
                    }
                }

                if (selectedTransition != null)
                    ProcessTriggeredTransitions (e, selectedTransition);
            }

            if (EventPosted != null) {
                EventPosted (e);
            }
        }

        /// <summary>
        /// Sends a named event: the ParamEvent&lt;string&gt; that the scenes' transitions test.
        /// </summary>
        public void SendEvent (string eventName)
        {
            SendEvent (new ParamEvent<string> (eventName));
        }

        /// <summary>
        /// The state counts as finished once it has at least one active child and every active
        /// child reports finished. A true result is cached until OnExit resets it, so later changes
        /// in the children do not undo it.
        /// </summary>
        public override bool IsFinished ()
        {
            if (!_isFinished)
            {
                IReadOnlyList<AbstractState> activeStates = GetActiveStates ();
                // No tiene estados activos, no ha terminado todavia.
                if (activeStates.Count == 0) return false;

                for (int i = 0; i < activeStates.Count; i++)
                {
                    if (!activeStates[i].IsFinished ())
                        return false;
                }
                _isFinished = true;
            }
            return true;
        }

        #region Operation
        protected override void OnEntering (Event e)
        {
            // Resetting on entry discards any progress the rules kept from an earlier visit.
            for (int i = 0; i < transitions.Count; i++)
            {
                transitions[i].Reset();
            }

            IReadOnlyList<AbstractState> activeStates = GetActiveStates();
            for (int i = 0; i < activeStates.Count; i++)
            {
                activeStates[i].DoEntering(e);
            }
        }

        protected override void OnEntered (Event e)
        {
            IReadOnlyList<AbstractState> activeStates = GetActiveStates();
            for (int i = 0; i < activeStates.Count; i++)
            {
                activeStates[i].DoEnter(e);
            }
        }

        protected override void OnExit (Event e)
        {
            IReadOnlyList<AbstractState> activeStates = GetActiveStates();
            for (int i = 0; i < activeStates.Count; i++)
            {
                activeStates[i].DoExit(e);
            }
            // Cleared so that a state entered again can finish again.
            _isFinished = false;
        }

        public void Start ()
        {
            // Start does nothing while already running. Entering runs with a null event, so entry
            // handlers must accept null.
            if (_state == State.Running)
                return;
            _state = State.Running;
            DoEntering (null);
            DoEnter (null);
        }

        public void Stop ()
        {
            // Stop likewise does nothing when not running, and it exits with a null event.
            if (_state == State.NotRunning)
                return;
            _state = State.NotRunning;
            DoExit (null);
        }

        public void Restart()
        {
            // Exits first if the tree is running, then enters it again from scratch.
            Stop();
            Start();
        }
        #endregion


        #region Abstract
        public abstract IReadOnlyList<AbstractState> GetActiveStates ();
        protected abstract void ProcessTriggeredTransitions (Event e, AbstractTransition transition);
        #endregion

    }
}
