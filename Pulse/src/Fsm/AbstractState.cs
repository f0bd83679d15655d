/*
 * Base node of a hierarchical state machine: each state joins or leaves its parent's child
 * collection as ParentState changes, and searches by Id walk that tree depth-first. The entering,
 * entered and exit steps run an optional action through one lazily created activator, call the
 * subclass hook, then update Status and raise the matching event. DoFinish climbs the parents so
 * each ancestor can raise Finished once its own IsFinished holds.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Events;

namespace Pulse.Fsm
{
	public abstract class AbstractState
	{
		protected readonly ComponentCollection<AbstractState> children;
		/// <summary>
		/// Created on first DoEntering/DoEnter with an action, so FramePulse is resolved at that
		/// point, not at construction; LazyThreadSafetyMode.None means no locking.
		/// </summary>
		readonly Lazy<ActionActivator> _lazyActivator;

		IFramePulse _framePulse;
		BaseState _parentState;
		StateStatus _stateStatus;

		public AbstractAction EnteringAction;
		public AbstractAction EnterAction;
		public string Id;

		protected AbstractState(BaseState parent)
		{
			ParentState = parent;
			_lazyActivator = new Lazy<ActionActivator>(() => new ActionActivator(FramePulse), System.Threading.LazyThreadSafetyMode.None);
			children = new ComponentCollection<AbstractState>();
		}

		public event Action Entering;
		public event Action Entered;
		public event Action Exited;
		public event Action Exiting;
		public event Action Finished;

		public IFramePulse FramePulse
		{
			get
			{
				IFramePulse pul = _framePulse;

				// Starts from this state's own pulse and climbs the parents until one is non-null;
				// the result is null if no state in the chain has one.
				for(AbstractState state = this; pul == null && state != null; pul = state._framePulse, state = state.ParentState) ;

				return pul;
			}
			set => _framePulse = value;
		}

		public BaseState ParentState
		{
			get => _parentState;
			set
			{
				// Assigning the same parent again does nothing; the old parent removes this state
				// with Deinitialize mode.
				if(!ReferenceEquals(value, _parentState))
				{
					if(_parentState != null)
					{
						_parentState.children.Remove(this, ComponentRemoveMode.Deinitialize);
					}

					if(value != null)
					{
						value.children.Add(this);
					}

					_parentState = value;
				}
			}
		}

		public StateStatus Status => _stateStatus;

		/// <summary>
		/// Preorder search: this state first, then each child subtree in order; the first match
		/// wins, and the result is null if none matches.
		/// </summary>
		public AbstractState FindStateById(string id)
		{
			if(Id == id) return this;

			AbstractState state = null;
			IReadOnlyList<AbstractState> items = children.All;
			for(int i = 0; i < items.Count; i++)
			{
				state = items[i].FindStateById(id);
				if(state != null)
				{
					break;
				}
			}

			return state;
		}
		public T FindStateById<T>(string id) where T : class => FindStateById(id) as T;
		public List<T> FindAllStatesById<T>(string id) where T : class
		{
			List<T> ret = new List<T>();
			FindAllStatesById(id, ret);
			return ret;
		}
		public void FindAllStatesById<T>(string id, ICollection<T> collection) where T : class
		{
			// Every match of type T is collected, and the search still descends below states that
			// matched.
			if(Id == id && this is T) collection.Add(this as T);

			IReadOnlyList<AbstractState> items = children.All;
			for(int i = 0; i < items.Count; i++)
			{
				AbstractState state = items[i];
				state.FindAllStatesById(id, collection);
			}
		}

		public abstract bool IsFinished();

		public void DoEntering(Event e)
		{
			if(EnteringAction != null)
			{
				var activator = _lazyActivator.Value;
				activator.Action = EnteringAction;
				activator.Start();
			}

			OnEntering(e);

			// Status changes after the hook, so OnEntering still sees the previous status.
			_stateStatus = StateStatus.Entering;
			Entering?.Invoke();
		}

		public void DoEnter(Event e)
		{
			if(EnterAction != null)
			{
				var activator = _lazyActivator.Value;
				activator.Action = EnterAction;
				activator.Start();
			}

			OnEntered(e);

			_stateStatus = StateStatus.Entered;
			Entered?.Invoke();
		}

		public void DoExit(Event e)
		{
			_stateStatus = StateStatus.Exiting;
			Exiting?.Invoke();

			// Only an activator that already exists can hold an action; an unfinished action is
			// ended before OnExit.
			if(_lazyActivator.IsValueCreated)
			{
				ActionActivator activator = _lazyActivator.Value;
				if(activator.Action != null && !activator.Action.IsDone) activator.End();
			}

			OnExit(e);

			_stateStatus = StateStatus.Exited;
			Exited?.Invoke();
		}

		public void DoFinish()
		{
			if(IsFinished())
				Finished?.Invoke();

			// Propagates whether or not this state finished, so each ancestor rechecks its own
			// IsFinished.
			if(ParentState != null)
				ParentState.DoFinish();
		}

		protected abstract void OnEntering(Event e);
		protected abstract void OnEntered(Event e);
		protected abstract void OnExit(Event e);
	}
}
