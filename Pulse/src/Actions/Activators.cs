using System;
using Pulse.Platform;

namespace Pulse.Actions
{
	/// <summary>
	/// This activator start and stop action and unsubscribe from event in end of action.
	/// 
	/// If you don't restart your action, use this activator, because we
	/// should unsubscribe from event handler, to prevent memory leaks
	/// </summary>
	public class ActionActivator
	{
		private readonly IFramePulse _pulse;
		private AbstractAction _action;
		private Boolean _started;
		private Boolean _firstUpdate;
		private WeakEventHandler<IFramePulse, ActionActivator, Single> _eventHandler;

		public ActionActivator(IFramePulse pulse) : this(pulse, null) {}

		public ActionActivator(IFramePulse pulse, AbstractAction action)
		{
			_pulse = pulse;
			_action = action;
		}

		/// <summary>
		/// Replacing the action stops the current one without ending it.
		/// </summary>
		public AbstractAction Action { get { return _action; } set { Stop(); _action = value; } }

		/// <summary>
		/// Start action
		/// </summary>
		public void Start()
		{
			if (!_started && _action != null)
			{
				_action.Begin();
				// The pulse is subscribed through a weak handler instead of OnUpdate directly. The
				// last argument is how the handler detaches itself from the pulse.
				_eventHandler = WeakEventHandler.Make<IFramePulse, ActionActivator, Single>(_pulse, this,
					(c, t) => c.OnUpdate(t), (s, e) => s.FramePulsate -= e);
				_pulse.FramePulsate += (Action<Single>)_eventHandler;
				// The first frame after Start steps with zero time, so time before the start isn't
				// counted.
				_firstUpdate = true;
				_started = true;
			}
		}

		public Boolean Started { get { return _started; } }

		public Boolean Pause { get; set; }

		/// <summary>
		/// Stop action without finishing
		/// </summary>
		public void Stop()
		{
			if (_started)
			{
				_pulse.FramePulsate -= (Action<Single>)_eventHandler;
				_started = false;
			}
		}

		/// <summary>
		/// Stop and finish action
		/// </summary>
		public void End()
		{
			if (_action != null && !_action.IsDone)
			{
				_action.End();
			}

			Stop();
		}

		protected void OnUpdate(Single frameTime)
		{
			// While paused, frames are skipped entirely and their time is never added.
			if (_started && !Pause)
			{
				Single time = 0;

				if (_firstUpdate)
				{
					_firstUpdate = false;
				}
				else
				{
					time = frameTime;
				}

				// Unsubscribes once the action finishes. The action is kept, so Start can run it
				// again.
				if (_action.Step(time))
					Stop();
			}
		}
	}

	/// <summary>
	/// This activator doesn't own action, so it should be kept alive outside of activator.
	/// This activator not unsubscribe from anything in end
	/// </summary>
	public class StrongRefActionActivator
	{
		private readonly IFramePulse _pulse;
		private AbstractAction _action;
		private Boolean _started;
		private Boolean _firstUpdate;

		public StrongRefActionActivator(IFramePulse pulse) : this(pulse, null) {}

		public StrongRefActionActivator(IFramePulse pulse, AbstractAction action)
		{
			_pulse = pulse;
			_action = action;
		}

		public AbstractAction Action { get { return _action; } set { Stop(); _action = value; } }

		/// <summary>
		/// Start action
		/// </summary>
		public void Start()
		{
			if (!_started && _action != null)
			{
				_action.Begin();
				// Subscribes OnUpdate directly, so the pulse keeps this activator reachable until
				// Stop.
				_pulse.FramePulsate += OnUpdate;
				_firstUpdate = true;
				_started = true;
			}
		}

		public Boolean Started { get { return _started; } }

		public Boolean Pause { get; set; }

		/// <summary>
		/// Stop action without finishing
		/// </summary>
		public void Stop()
		{
			if (_started)
			{
				_pulse.FramePulsate -= OnUpdate;
				_started = false;
			}
		}

		/// <summary>
		/// Stop and finish action
		/// </summary>
		public void End()
		{
			if (_action != null && !_action.IsDone)
			{
				_action.End();
			}

			Stop();
		}

		protected void OnUpdate(Single frameTime)
		{
			if (_started && !Pause)
			{
				Single time = 0;

				if (_firstUpdate)
				{
					_firstUpdate = false;
				}
				else
				{
					time = frameTime;
				}

				if (_action.Step(time))
					Stop();
			}
		}
	}
}
