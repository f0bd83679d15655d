/*
 * Base for an edge from a source state to a target state. Callers pick it through Id and
 * EventTest, DoTrigger runs its optional action, and DoFinish or DoInterrupt close it with hooks
 * and events. Setting SourceState keeps the source's transitions collection in sync.
 */
using System;
using Pulse.Actions;
using Pulse.Events;

namespace Pulse.Fsm
{
	public abstract class AbstractTransition
	{
		readonly Lazy<ActionActivator> _lazyActivator;
		readonly AbstractState _targetState;

		BaseState _sourceState;
		public AbstractAction Action;
		public string Id;

		protected AbstractTransition(AbstractState targetState)
		{
			// Resolved on the first trigger that has an action, so SourceState must be set by then
			// or this throws.
			_lazyActivator = new Lazy<ActionActivator>(() => new ActionActivator(_sourceState.FramePulse), System.Threading.LazyThreadSafetyMode.None);
			_targetState = targetState;
		}
		protected AbstractTransition(AbstractState targetState, BaseState sourceState)
			: this(targetState)
		{
			SourceState = sourceState;
		}

		public event Action<Event> Triggered;
		public event Action Finished;
		public event Action Interrupted;

		public BaseState SourceState
		{
			get => _sourceState;
			set
			{
				if(!ReferenceEquals(value, _sourceState))
				{
					if(_sourceState != null)
					{
						_sourceState.transitions.Remove(this);
					}

					if(value != null)
					{
						value.transitions.Add(this);
					}

					_sourceState = value;
				}
			}
		}
		public AbstractState TargetState => _targetState;

		public abstract bool EventTest(Event e);
		public virtual void Reset() { }

		protected virtual void OnTrigger(Event e) { }
		protected virtual void OnFinished() { }
		protected virtual void OnInterrupted() { }

		public void DoTrigger(Event e)
		{
			if(Action != null)
			{
				var activator = _lazyActivator.Value;
				activator.Action = Action;
				activator.Start();
				// Finishing waits until the action raises Done; without an action, DoFinish runs
				// at once.
				activator.Action.Done += DoFinish;
				OnTrigger(e);

				Triggered?.Invoke(e);
			}
			else
			{
				OnTrigger(e);

				Triggered?.Invoke(e);

				DoFinish();
			}
		}

		public void DoInterrupt()
		{
			if(_lazyActivator.IsValueCreated)
			{
				ActionActivator activator = _lazyActivator.Value;
				if(activator.Action != null)
				{
					// Unsubscribing first keeps a later Done from also finishing an interrupted
					// transition.
					activator.Action.Done -= DoFinish;
					activator.End();
				}
			}
			OnInterrupted();
			if(Interrupted != null) Interrupted.Invoke();
		}

		public void DoFinish()
		{
			if(_lazyActivator.IsValueCreated)
			{
				ActionActivator activator = _lazyActivator.Value;
				// The activator is reused, so the handler is dropped to keep the next trigger from
				// finishing twice.
				if(activator.Action != null) activator.Action.Done -= DoFinish;
			}
			OnFinished();
			Finished?.Invoke();
		}
	}
}
