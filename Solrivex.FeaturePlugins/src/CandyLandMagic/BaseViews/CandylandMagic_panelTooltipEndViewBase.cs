/*
 * Wraps a prebuilt scene subtree as a tooltip panel node and drives two nested state machines. The
 * constructor attaches the root and finds the tooltip node under it, and then finds endTooltip
 * under tooltip. It throws ViewVerificationException if either node is missing. Each action method
 * sends one fixed string event to either the tooltip or the endTooltip state machine. Plain
 * methods go through ContextMarshaller.MarshalAsync, while _Sync methods go through
 * ContextMarshaller.Marshal or, when marshal is false, send directly without logging.
 */
using System; 
using Autofac;

using Facebook.Common;
using Solrivex.Network;
using Solrivex.Common.View;

using MetroLog;


namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews 
{
	public class CandylandMagic_panelTooltipEndViewBase : Pulse.Scene.Node 
	{
		/// <summary>
		/// All three fields are set once, in construction order, and are non-null afterwards; the
		/// event methods rely on that.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tooltip;
		protected Pulse.Scene.Node _endTooltip;
		/// <summary>
		/// SceneRoot exposes the original subtree root that the constructor added as a child.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
		public Pulse.Scene.Node EndTooltip { get { return _endTooltip; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panelTooltipEndViewBase");

		/// <summary>
		/// root must be non-null because it is dereferenced in the base call. InitializeComponent
		/// runs after AddChild, so a lookup failure throws after the root has already been
		/// attached.
		/// </summary>
		public CandylandMagic_panelTooltipEndViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

		/// <summary>
		/// These overrides only add trace output before delegating to the base class.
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
		/// tooltip has to be resolved before endTooltip, because the second search starts from
		/// tooltip rather than from the root.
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
		/// The send is handed to MarshalAsync and this method does not wait for it; _tooltip is
		/// read when the queued lambda runs.
		/// </summary>
		public void tooltip_show_tooltip() 
		{
			Log.Info("Sending event tooltip show_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"))));
		}

		/// <summary>
		/// The default marshal=true goes through ContextMarshaller.Marshal, while false calls
		/// SendEvent immediately on the current thread and writes no log entry.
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
		/// This targets the nested endTooltip state machine, not the tooltip state machine that
		/// show_tooltip and hide_tooltip use.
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
		/// This sends the string "empty" to endTooltip in the same way; the code has no separate
		/// reset logic.
		/// </summary>
		public void endTooltip_empty() 
		{
			Log.Info("Sending event endTooltip empty");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, new System.Action(() => 
				this._endTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))));
		}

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
