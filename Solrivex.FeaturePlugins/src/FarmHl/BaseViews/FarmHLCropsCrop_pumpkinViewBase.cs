/*
 * Wraps a loaded scene node as a view that can drive the state machine of its "Modes" child by
 * sending named string events. The constructor adopts the given root as its only added child,
 * copies its bounds, and looks up "Modes" once; every later call goes through the stored _modes
 * reference. Each event has two senders: one hands the send to Game.MarshalAsync, the other either
 * uses Game.Marshal or, when marshal is false, calls SendEvent directly on the calling thread.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLCropsCrop_pumpkinViewBase : Node
	{
		/// <summary>
		/// The logger is keyed by the class name as a literal string, so a rename of the class
		/// leaves log entries under the old name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_pumpkinViewBase");

		/// <summary>
		/// Set once in InitializeComponent to the node passed to the constructor; no shown code
		/// reassigns it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Holds the node named "Modes" found under _root; it is null-checked at construction, and
		/// every event method uses it without checking again.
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
		/// Order matters: bounds are copied and root attached first, then the lookup runs; if
		/// "Modes" is missing the constructor throws, so no view without a state-machine target is
		/// returned.
		/// </summary>
		public FarmHLCropsCrop_pumpkinViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace entry; all initialization behaviour comes from the Node base.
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
		/// Fails fast with ViewVerificationException when BfSearch finds no node named "Modes",
		/// turning a malformed scene into a construction error instead of a later null dereference.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
		}

		/// <summary>
		/// The lambda reads _modes and builds the event only when MarshalAsync runs it, not at the
		/// time of this call.
		/// </summary>
		public void Modes_step_1()
		{
			Log.Info("Sending event Modes step_1");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
		}

		/// <summary>
		/// With marshal true the send goes through Game.Marshal; with false it is issued inline on
		/// the caller's thread.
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
				// This branch writes no log entry, so unmarshalled sends leave no Info trace.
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
		/// The event name "step_3_4" is passed as is; it only has an effect if the Modes state
		/// machine reacts to that exact string.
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
		/// Same two-variant pattern as step_1, with the event string "step_0_1".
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
		/// The final pair sends "step_0"; as with every pair, the async and sync variants send the
		/// same event object and differ only in how the call is dispatched.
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
