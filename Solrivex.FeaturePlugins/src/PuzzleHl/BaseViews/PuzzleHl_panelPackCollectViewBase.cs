/*
 * Wraps a scene root as a view and finds a Modes node plus three nodes under it, throwing
 * ViewVerificationException if any is missing. Its public methods send fixed string events to the
 * state machine of Modes or of the blackout node. Each send is queued with
 * ContextMarshaller.MarshalAsync, run through ContextMarshaller.Marshal, or, for a _Sync call with
 * marshal false, sent directly without logging.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	using Pulse.Scene;
	using Solrivex.Common.View;

	public class PuzzleHl_panelPackCollectViewBase : Node
	{
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panelPackCollectViewBase");
		/// <summary>
		/// Apart from _root, every field is filled by a lookup in InitializeComponent and is
		/// exposed through a read-only property of the same name.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _snowflakeHolder;
		protected BitmapTextNode _amount;
		protected Node _blackout;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node SnowflakeHolder { get { return _snowflakeHolder; } }
		public BitmapTextNode Amount { get { return _amount; } }
		public Node Blackout { get { return _blackout; } }

		/// <summary>
		/// root must be non-null because its Game and ContentManager feed the base constructor; its
		/// bounds are copied, and it is added as a child before the lookups run.
		/// </summary>
		public PuzzleHl_panelPackCollectViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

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
		/// Modes is looked up under root, and then snowflakeHolder, amount and blackout are each
		/// looked up under Modes rather than under one another. The first missing name throws, so
		/// the fields after it stay null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
			if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
			_amount = _modes.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
			_blackout = _modes.BfSearch<Node>("blackout");
			if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
		}

		/// <summary>
		/// Queues the event for Modes through MarshalAsync, and the lambda reads _modes when it
		/// runs. Modes_anim and Modes_empty have the same shape with their own event strings.
		/// </summary>
		public void Modes_indicator()
		{
			Log.Info("Sending event Modes indicator");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal with a log line; with
		/// marshal false, it is sent directly on the calling thread and nothing is logged.
		/// </summary>
		public void Modes_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes indicator");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
				return;
			}
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"));
		}

		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
		}

		public void Modes_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes anim");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
				return;
			}
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
		}

		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}

		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
				return;
			}
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
		}

		/// <summary>
		/// The blackout node sits inside Modes, so blackout_on and blackout_off drive its own state
		/// machine, not the one on Modes.
		/// </summary>
		public void blackout_blackout_on()
		{
			Log.Info("Sending event blackout blackout_on");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
		}

		public void blackout_blackout_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackout blackout_on");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
				return;
			}
			_blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"));
		}

		public void blackout_blackout_off()
		{
			Log.Info("Sending event blackout blackout_off");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
		}

		/// <summary>
		/// Takes the same two paths as the other _Sync methods; the return after Marshal keeps
		/// blackout_off from being sent twice.
		/// </summary>
		public void blackout_blackout_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackout blackout_off");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
				return;
			}
			_blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"));
		}
	}
}
