/*
 * Wraps a prebuilt scene subtree as a panel node and drives the state machines inside it. The
 * constructor adds the given root as a child of this node. It then finds the named nodes beneath
 * that root through BfSearch, and throws ViewVerificationException if any of them is missing. Each
 * public action method sends one fixed string event to the state machine of either the Modes node
 * or the blackout node. The plain methods pass the send to ContextMarshaller.MarshalAsync and do
 * not wait on it. The _Sync methods pass it to ContextMarshaller.Marshal, or, when marshal is
 * false, send it immediately on the calling thread with no log entry.
 */
using System; 
using Autofac;

using Facebook.Common;
using Solrivex.Network;
using Solrivex.Common.View;

using MetroLog;


namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews 
{
	public class CandylandMagic_panelPackCollectViewBase : Pulse.Scene.Node 
	{
		/// <summary>
		/// _root is the node passed to the constructor, and the other fields are found beneath it.
		/// All six are set once during construction and are non-null if the constructor returns.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _snowflakeHolder;
		protected Pulse.Scene.BitmapTextNode _amount_piggy;
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _blackout;
		/// <summary>
		/// SceneRoot returns the wrapped subtree node, not this wrapper node.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node SnowflakeHolder { get { return _snowflakeHolder; } }
		public Pulse.Scene.BitmapTextNode Amount_piggy { get { return _amount_piggy; } }
		public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
		public Pulse.Scene.Node Blackout { get { return _blackout; } }

		/// <summary>
		/// There is one static logger per class, named after the class: Trace records lifecycle
		/// steps and Info records each event sent through the marshaller.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panelPackCollectViewBase");

		/// <summary>
		/// root must be non-null because the base call dereferences it before anything else runs.
		/// BoundingRect is copied before the root is attached, and InitializeComponent runs last,
		/// so a missing named node throws after root has already been added as a child.
		/// </summary>
		public CandylandMagic_panelPackCollectViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// Both lifecycle hooks only log and defer to the base Node; neither of them clears or
		/// re-resolves the node fields.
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
		/// Modes must be found first, because snowflakeHolder, amount_piggy, amount and blackout
		/// are searched only beneath it and not beneath the root. The first name that is not found
		/// throws, and any fields after it stay unset.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root) 
		{
			// init root
			this._root = root;

			this._modes = this._root.BfSearch<Pulse.Scene.Node>("Modes");
			if (this._modes == null) 
				throw new ViewVerificationException("Can not find field _modes");
			this._snowflakeHolder = this._modes.BfSearch<Pulse.Scene.Node>("snowflakeHolder");
			if (this._snowflakeHolder == null) 
				throw new ViewVerificationException("Can not find field _snowflakeHolder");
			this._amount_piggy = this._modes.BfSearch<Pulse.Scene.BitmapTextNode>("amount_piggy");
			if (this._amount_piggy == null) 
				throw new ViewVerificationException("Can not find field _amount_piggy");
			this._amount = this._modes.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (this._amount == null) 
				throw new ViewVerificationException("Can not find field _amount");
			this._blackout = this._modes.BfSearch<Pulse.Scene.Node>("blackout");
			if (this._blackout == null) 
				throw new ViewVerificationException("Can not find field _blackout");
		}

		/// <summary>
		/// The lambda is passed to MarshalAsync and this method returns without using its result;
		/// _modes is read when the lambda runs, not when this method is called.
		/// </summary>
		public void Modes_indicator() 
		{
			Log.Info("Sending event Modes indicator");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"))));
		}

		/// <summary>
		/// When marshal is true, which is the default, the send goes through
		/// ContextMarshaller.Marshal. When it is false, SendEvent runs directly on the caller's
		/// thread and is not logged.
		/// </summary>
		public void Modes_indicator_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event Modes indicator");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"))));
			}
			else 
			{
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"));
			}
		}
		/// <summary>
		/// This follows the same pattern as Modes_indicator, but sends the event "anim" to the
		/// Modes state machine.
		/// </summary>
		public void Modes_anim() 
		{
			Log.Info("Sending event Modes anim");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"))));
		}

		public void Modes_anim_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event Modes anim");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"))));
			}
			else 
			{
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// The piggy events go to the same Modes state machine as the others; only the event string
		/// differs.
		/// </summary>
		public void Modes_anim_piggy() 
		{
			Log.Info("Sending event Modes anim_piggy");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_piggy"))));
		}

		public void Modes_anim_piggy_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event Modes anim_piggy");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_piggy"))));
			}
			else 
			{
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_piggy"));
			}
		}
		public void Modes_indicator_piggy() 
		{
			Log.Info("Sending event Modes indicator_piggy");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator_piggy"))));
		}

		public void Modes_indicator_piggy_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event Modes indicator_piggy");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator_piggy"))));
			}
			else 
			{
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator_piggy"));
			}
		}
		/// <summary>
		/// "empty" is just another event string here, sent the same way; the code gives it no
		/// special handling.
		/// </summary>
		public void Modes_empty() 
		{
			Log.Info("Sending event Modes empty");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))));
		}

		public void Modes_empty_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event Modes empty");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))));
			}
			else 
			{
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// This targets the blackout node's own state machine rather than Modes, even though the
		/// blackout node itself was found under Modes.
		/// </summary>
		public void blackout_blackout_on() 
		{
			Log.Info("Sending event blackout blackout_on");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"))));
		}

		public void blackout_blackout_on_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event blackout blackout_on");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"))));
			}
			else 
			{
				this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"));
			}
		}
		public void blackout_blackout_off() 
		{
			Log.Info("Sending event blackout blackout_off");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"))));
		}

		/// <summary>
		/// The marshal flag behaves as in Modes_indicator_Sync: false skips both the marshaller and
		/// the log line.
		/// </summary>
		public void blackout_blackout_off_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event blackout blackout_off");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"))));
			}
			else 
			{
				this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"));
			}
		}
	}
}
