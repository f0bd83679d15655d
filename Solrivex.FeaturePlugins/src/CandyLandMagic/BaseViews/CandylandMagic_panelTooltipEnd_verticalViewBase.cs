/*
 * Wraps a prebuilt scene subtree as a tooltip panel node and exposes event methods for two of its
 * state machines. The constructor adds the given root as a child and resolves tooltip beneath the
 * root and endTooltip beneath tooltip. It throws ViewVerificationException as soon as one of them
 * cannot be found. Each event method sends one fixed string to one state machine. The plain
 * methods hand the send to ContextMarshaller.MarshalAsync, while the _Sync methods use
 * ContextMarshaller.Marshal, or, when marshal is false, call SendEvent directly and skip the log.
 */
using System; 
using Autofac;

using Facebook.Common;
using Solrivex.Network;
using Solrivex.Common.View;

using MetroLog;


namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews 
{
	public class CandylandMagic_panelTooltipEnd_verticalViewBase : Pulse.Scene.Node 
	{
		/// <summary>
		/// These fields are assigned only in InitializeComponent and stay non-null for the life of
		/// a constructed instance.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tooltip;
		protected Pulse.Scene.Node _endTooltip;
		/// <summary>
		/// SceneRoot is the node supplied to the constructor, now a child of this node, not the
		/// wrapper itself.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
		public Pulse.Scene.Node EndTooltip { get { return _endTooltip; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panelTooltipEnd_verticalViewBase");

		/// <summary>
		/// The base constructor reads Game and ContentManager from root, so a null root throws
		/// right away. Named-node lookup happens only after the root is attached and its bounds are
		/// copied.
		/// </summary>
		public CandylandMagic_panelTooltipEnd_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// Logging is the only addition these overrides make; initialisation and teardown are left
		/// to the base Node.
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
		/// The searches are chained: endTooltip is looked up inside the tooltip node, so that node
		/// must exist first and must contain endTooltip.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root) 
		{
			// init root
			this._root = root;

			this._tooltip = this._root.BfSearch<Pulse.Scene.Node>("tooltip");
			if (this._tooltip == null) 
				throw new ViewVerificationException("Can not find field _tooltip");
			this._endTooltip = this._tooltip.BfSearch<Pulse.Scene.Node>("endTooltip");
			if (this._endTooltip == null) 
				throw new ViewVerificationException("Can not find field _endTooltip");
		}

		/// <summary>
		/// MarshalAsync receives the send and this method returns at once; the field is read only
		/// when the action executes.
		/// </summary>
		public void tooltip_show_tooltip() 
		{
			Log.Info("Sending event tooltip show_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"))));
		}

		/// <summary>
		/// marshal=false sends on the calling thread with no marshalling and no Info log; the
		/// default, true, uses ContextMarshaller.Marshal.
		/// </summary>
		public void tooltip_show_tooltip_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event tooltip show_tooltip");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"))));
			}
			else 
			{
				this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"));
			}
		}
		public void tooltip_hide_tooltip() 
		{
			Log.Info("Sending event tooltip hide_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"))));
		}

		public void tooltip_hide_tooltip_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event tooltip hide_tooltip");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"))));
			}
			else 
			{
				this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"));
			}
		}

		/// <summary>
		/// This goes to endTooltip's state machine, which is separate from the one the show and
		/// hide methods for tooltip use.
		/// </summary>
		public void endTooltip_show_challenge_timer_end() 
		{
			Log.Info("Sending event endTooltip show_challenge_timer_end");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_challenge_timer_end"))));
		}

		public void endTooltip_show_challenge_timer_end_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event endTooltip show_challenge_timer_end");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_challenge_timer_end"))));
			}
			else 
			{
				this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_challenge_timer_end"));
			}
		}
		/// <summary>
		/// "empty" is delivered to endTooltip like any other event string.
		/// </summary>
		public void endTooltip_empty() 
		{
			Log.Info("Sending event endTooltip empty");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))));
		}

		/// <summary>
		/// This is the synchronous form of endTooltip_empty and follows the same marshal switch as
		/// every other _Sync method here.
		/// </summary>
		public void endTooltip_empty_Sync(bool marshal = true) 
		{
			if (marshal) 
			{
				Log.Info("Sending event endTooltip empty");
				Pulse.ContextMarshaller.Marshal(this.Game, new System.Action(() => 
					this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))));
			}
			else 
			{
				this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
	}
}
