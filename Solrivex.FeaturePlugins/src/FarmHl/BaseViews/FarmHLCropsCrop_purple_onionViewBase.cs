/*
 * Gives a loaded scene node a view wrapper whose methods push named string events into the state
 * machine of a child called "Modes". Construction attaches the root, copies its bounding rectangle
 * and resolves "Modes" a single time, failing if it is absent. Each event name has an async sender
 * that routes through Game.MarshalAsync and a sync sender that routes through Game.Marshal by
 * default, or sends inline when told not to marshal.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLCropsCrop_purple_onionViewBase : Node
	{
		/// <summary>
		/// The log source is a fixed string equal to the class name, so entries stay tagged with it
		/// even if the class name changes.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_purple_onionViewBase");

		/// <summary>
		/// Assigned only in InitializeComponent from the constructor argument and exposed read-only
		/// through SceneRoot.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Resolved by name beneath _root during construction; the event methods rely on the
		/// constructor's null check and do not test it themselves.
		/// </summary>
		protected Node _modes;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Modes
		{
			get { return _modes; }
		}

		/// <summary>
		/// The root is added as a child before the "Modes" lookup; a missing "Modes" node raises an
		/// exception from here, so callers never receive an instance without one.
		/// </summary>
		public FarmHLCropsCrop_purple_onionViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// Only logs a trace entry and defers to the Node base implementation.
		/// </summary>
		protected override void OnInitialize()
		{
      Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Throws ViewVerificationException when no node named "Modes" is found, so scene problems
		/// show up when the view is built rather than on the first event.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
		}

		/// <summary>
		/// The send is wrapped in a lambda for MarshalAsync, so _modes and the event are read when
		/// that lambda runs.
		/// </summary>
		public void Modes_step_1()
		{
			Log.Info("Sending event Modes step_1");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
		}

		/// <summary>
		/// The marshal flag defaults to true; passing false skips Game.Marshal and sends on the
		/// calling thread.
		/// </summary>
		public void Modes_step_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_1");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
			}
			else
			{
				// The inline branch skips the Info entry that the marshalled branch writes.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
			}
		}

		public void Modes_step_3()
		{
			Log.Info("Sending event Modes step_3");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
		}

		public void Modes_step_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_3");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
			}
		}

		public void Modes_step_2()
		{
			Log.Info("Sending event Modes step_2");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
		}

		public void Modes_step_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_2");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
			}
		}

		public void Modes_step_5()
		{
			Log.Info("Sending event Modes step_5");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
		}

		public void Modes_step_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_5");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
			}
		}

		/// <summary>
		/// Sends the literal "step_3_4"; the Modes state machine decides whether that string
		/// triggers anything.
		/// </summary>
		public void Modes_step_3_4()
		{
			Log.Info("Sending event Modes step_3_4");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
		}

		public void Modes_step_3_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_3_4");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
			}
		}

		/// <summary>
		/// Follows the same async and sync pattern with the event string "step_0_1".
		/// </summary>
		public void Modes_step_0_1()
		{
			Log.Info("Sending event Modes step_0_1");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
		}

		public void Modes_step_0_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_0_1");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
			}
		}

		public void Modes_step_2_3()
		{
			Log.Info("Sending event Modes step_2_3");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
		}

		public void Modes_step_2_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_2_3");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
			}
		}

		public void Modes_step_4_5()
		{
			Log.Info("Sending event Modes step_4_5");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
		}

		public void Modes_step_4_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_4_5");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
			}
		}

		public void Modes_step_1_2()
		{
			Log.Info("Sending event Modes step_1_2");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
		}

		public void Modes_step_1_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_1_2");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
			}
		}

		public void Modes_step_4()
		{
			Log.Info("Sending event Modes step_4");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
		}

		public void Modes_step_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_4");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
			}
		}

		/// <summary>
		/// The last pair sends "step_0"; as in every pair, both variants create the same ParamEvent
		/// and differ only in dispatch.
		/// </summary>
		public void Modes_step_0()
		{
			Log.Info("Sending event Modes step_0");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
		}

		public void Modes_step_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes step_0");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
			}
		}
	}
}
