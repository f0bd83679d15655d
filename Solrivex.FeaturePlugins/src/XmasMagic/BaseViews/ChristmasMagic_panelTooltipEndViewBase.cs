/*
 * Wraps a prebuilt scene node as a view. It takes the node's Game, ContentManager and
 * BoundingRect, attaches it as a child, and finds "tooltip" under it and "endTooltip" under
 * "tooltip". Either missing name throws ViewVerificationException from the constructor. Callers
 * then send string events to two state machines: show and hide to tooltip, and challenge-timer-end
 * and empty to endTooltip. Each event has a fire-and-forget method and a _Sync method.
 */
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
    
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews 
{
    public class ChristmasMagic_panelTooltipEndViewBase : Pulse.Scene.Node
    {
	    /// <summary>
	    /// InitializeComponent sets these once; the properties below expose them read-only.
	    /// </summary>
	    protected Pulse.Scene.Node _root;
	    protected Pulse.Scene.Node _tooltip;
	    protected Pulse.Scene.Node _endTooltip;


        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node Tooltip => _tooltip;
        public Pulse.Scene.Node EndTooltip => _endTooltip;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagic_panelTooltipEndViewBase>();

        /// <summary>
        /// A null root throws in the base call, before the body. AddChild precedes
        /// InitializeComponent, so root is already a child if a lookup then throws.
        /// </summary>
        public ChristmasMagic_panelTooltipEndViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {            
            Log.Trace("Constructor");            
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        /// endTooltip is searched for only beneath tooltip, so it must be nested inside that node.
        /// If "tooltip" is absent, the exception is thrown before endTooltip is looked up.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _tooltip = _root.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _endTooltip = _tooltip.BfSearch<Pulse.Scene.Node>("endTooltip");
			if (_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");
        }

        /// <summary>
        /// Logs, then passes the "show_tooltip" send to ContextMarshaller.MarshalAsync with Game.
        /// The returned value is discarded.
        /// </summary>
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// true marshals through ContextMarshaller.Marshal and logs. false sends to _tooltip on the
        /// calling thread without logging. Each _Sync method here follows this split.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_tooltip");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        /// <summary>
        /// Counterpart of tooltip_show_tooltip; it sends "hide_tooltip" to the same _tooltip state
        /// machine.
        /// </summary>
        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_tooltip");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        /// <summary>
        /// Targets _endTooltip's state machine, separate from _tooltip's, so these events do not
        /// reach the outer tooltip node.
        /// </summary>
        public void endTooltip_show_challenge_timer_end()
        {
            Log.Info("Sending event endTooltip show_challenge_timer_end");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_challenge_timer_end")));
        }

        public void endTooltip_show_challenge_timer_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip show_challenge_timer_end");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_challenge_timer_end")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_challenge_timer_end"));
            }
        }

        /// <summary>
        /// Sends "empty" to _endTooltip through MarshalAsync, with the result dropped.
        /// </summary>
        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// By default this marshals through Marshal. With false, "empty" is sent to _endTooltip
        /// directly and no log line is written.
        /// </summary>
        public void endTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
    }
}
