/*
 * Wraps a prebuilt scene subtree as a panel node and sends named events to two state machines
 * inside it. The constructor adds the root as a child and looks up Modes, snowflakeHolder, amount
 * and blackout through BfSearch. It throws ViewVerificationException at the first name it cannot
 * find. Each action method sends one fixed string event either to the Modes state machine or to
 * the blackout state machine. Plain methods go through ContextMarshaller.MarshalAsync and _Sync
 * methods through ContextMarshaller.Marshal, unless their marshal argument is false, in which case
 * the send happens directly and without logging.
 */
using System; 
using Autofac;

using Facebook.Common;
using Solrivex.Network;
using Solrivex.Common.View;

using MetroLog;


namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews 
{
	public class CandylandMagic_panelPackCollect_verticalViewBase : Pulse.Scene.Node 
	{
		/// <summary>
		/// These fields are written only by InitializeComponent and are read by every event method.
		/// They are all non-null once construction succeeds.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _snowflakeHolder;
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _blackout;
		/// <summary>
		/// SceneRoot returns the node that was passed in and attached, not this wrapper node.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node SnowflakeHolder { get { return _snowflakeHolder; } }
		public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
		public Pulse.Scene.Node Blackout { get { return _blackout; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panelPackCollect_verticalViewBase");

		/// <summary>
		/// The base call reads root.Game and root.ContentManager, so a null root fails before the
		/// first log line. The bounds are copied, then the root is attached, and only then are the
		/// named nodes resolved.
		/// </summary>
		public CandylandMagic_panelPackCollect_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// The lifecycle overrides add only trace logging around the base behaviour.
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
		/// The only search that starts at the root is the one for Modes. The other three names are
		/// searched beneath Modes, so moving any of them out of the Modes subtree makes
		/// construction throw.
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
			this._amount = this._modes.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (this._amount == null) 
				throw new ViewVerificationException("Can not find field _amount");
			this._blackout = this._modes.BfSearch<Pulse.Scene.Node>("blackout");
			if (this._blackout == null) 
				throw new ViewVerificationException("Can not find field _blackout");
		}

		/// <summary>
		/// Returns without waiting on MarshalAsync; the _modes field is read inside the lambda when
		/// it executes.
		/// </summary>
		public void Modes_indicator() 
		{
			Log.Info("Sending event Modes indicator");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"))));
		}

		/// <summary>
		/// Passing false bypasses the marshaller and the Info log entirely, so the event is sent
		/// during this call on the current thread.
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
		/// This has the same structure as Modes_indicator, with "anim" as the event string.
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
		/// The event string "empty" is sent like the others; the code does nothing extra for it.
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
		/// The blackout events go to the blackout node's state machine, not to the Modes state
		/// machine.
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
		/// This is the synchronous counterpart of blackout_blackout_off, with the same marshal
		/// switch as the other _Sync methods.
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
