/*
 * Wraps the loaded scene for the vertical end-of-timer tooltip panel and exposes three named
 * descendants plus senders for their state-machine events. After the constructor copies the root's
 * bounds and adds it as a child, the constructor resolves tooltip, then endTooltip under it, then
 * timerTxt under that, stopping with ViewVerificationException on the first miss. Each event
 * method sends a fixed string to tooltip's or endTooltip's state machine. The plain form queues
 * the send via ContextMarshaller.MarshalAsync, and the Sync form uses Marshal or, with false,
 * calls the state machine directly.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// GalacticAdventure_panelTooltipEnd_verticalView functionality. Asset GalacticAdventure_panelTooltipEnd_vertical
    /// </summary>
    public class GalacticAdventure_panelTooltipEnd_verticalViewBase : Node
    {
        /// <summary>
        /// Root given to the constructor; it is kept as a plain Node, so any node type is accepted.
        /// </summary>
        protected Node _root;
        protected Node _tooltip;
        protected Node _endTooltip;
        /// <summary>
        /// Exposed through TimerTxt; nothing in this class sets its text.
        /// </summary>
        protected BitmapTextNode _timerTxt;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Tooltip
        {
            get { return _tooltip; }
        }
        public Node EndTooltip
        {
            get { return _endTooltip; }
        }
        public BitmapTextNode TimerTxt
        {
            get { return _timerTxt; }
        }

        /// <summary>
        /// Static, so every instance logs under the same name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panelTooltipEnd_verticalViewBase");


        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails
        /// before any logging.
        /// </summary>
        public GalacticAdventure_panelTooltipEnd_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper reports the same rectangle as the node it hosts.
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
        /// Searches are chained, and each one starts at the previous result rather than at root, so
        /// the asset's nesting must be tooltip, then endTooltip, then timerTxt; the exception text
        /// names the field that was not found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _tooltip = _root.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _endTooltip = _tooltip.BfSearch<Node>("endTooltip");
            if (_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");
            _timerTxt = _endTooltip.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
        }


        #region tooltip functions

        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            // The event is logged when it is queued; the actual send happens later, when the
            // marshaller runs the lambda.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// marshal defaults to true; passing false bypasses ContextMarshaller and the Info log and
        /// sends on the caller's context.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_tooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_tooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        #endregion

        #region endTooltip functions

        /// <summary>
        /// Events in this region go to endTooltip's own state machine, not to tooltip's.
        /// </summary>
        public void endTooltip_show_regular_timer_end()
        {
            Log.Info("Sending event endTooltip show_regular_timer_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end")));
        }

        public void endTooltip_show_regular_timer_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip show_regular_timer_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end"));
            }
        }

        /// <summary>
        /// Sends show_BH_timer_end; event names are string literals, so the compiler does not check
        /// them.
        /// </summary>
        public void endTooltip_show_BH_timer_end()
        {
            Log.Info("Sending event endTooltip show_BH_timer_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_BH_timer_end")));
        }

        public void endTooltip_show_BH_timer_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip show_BH_timer_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_BH_timer_end")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_BH_timer_end"));
            }
        }

        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Sync form of endTooltip_empty; note that the logging happens only on the marshalled
        /// branch.
        /// </summary>
        public void endTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion


    }
}
