/*
 * Wraps a prebuilt scene node as a view. It takes over the node's Game, ContentManager and
 * BoundingRect, adds the node as a child, and resolves "tooltip" under it and "endTooltip" under
 * "tooltip". If either is absent, the constructor throws ViewVerificationException. Callers then
 * send string events: show and hide go to tooltip's state machine, and challenge-timer-end and
 * empty go to endTooltip's. Each event has a fire-and-forget method and a _Sync method.
 */
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
    
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews 
{
    public class ChristmasMagic_panelTooltipEnd_verticalViewBase : Pulse.Scene.Node
    {
	    /// <summary>
	    /// Assigned once by InitializeComponent; the properties below return these references
	    /// unchanged.
	    /// </summary>
	    protected Pulse.Scene.Node _root;
	    protected Pulse.Scene.Node _tooltip;
	    protected Pulse.Scene.Node _endTooltip;


        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node Tooltip => _tooltip;
        public Pulse.Scene.Node EndTooltip => _endTooltip;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagic_panelTooltipEnd_verticalViewBase>();

        /// <summary>
        /// A null root fails in the base call, before any body line runs. Since AddChild comes
        /// before InitializeComponent, root stays attached if a lookup throws.
        /// </summary>
        public ChristmasMagic_panelTooltipEnd_verticalViewBase(Pulse.Scene.Node root)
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
        /// Lookups run in order, so a missing "tooltip" throws before "endTooltip" is searched for.
        /// "endTooltip" is sought only under tooltip.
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
        /// Logs, then queues the "show_tooltip" send through ContextMarshaller.MarshalAsync with
        /// Game. The returned value is ignored.
        /// </summary>
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// true routes the send through Marshal with a log line. false sends to _tooltip on the
        /// calling thread and logs nothing. The later _Sync methods use the same split.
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
        /// Sends "hide_tooltip" to _tooltip, the same state machine that takes show_tooltip.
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
        /// Goes to _endTooltip's state machine, which is separate from _tooltip's even though the
        /// node sits inside tooltip.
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
        /// The default marshals through Marshal. false delivers "empty" straight to _endTooltip
        /// without logging.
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
