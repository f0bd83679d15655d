/*
 * Wraps a loaded scene node for the end-of-timer tooltip panel and exposes its named parts and the
 * events they accept. The constructor adopts the root's bounds and makes it a child. It then
 * resolves tooltip, endTooltip inside it, and timerTxt inside that, throwing
 * ViewVerificationException at the first name it cannot find. Each public method sends one fixed
 * string event to the state machine of tooltip or endTooltip, either through
 * Pulse.ContextMarshaller with this view's Game or, when a Sync method is given false, directly
 * from the caller.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// GalacticAdventure_panelTooltipEndView functionality. Asset GalacticAdventure_panelTooltipEnd
    /// </summary>
    public class GalacticAdventure_panelTooltipEndViewBase : Node
    {
        /// <summary>
        /// Scene root passed to the constructor; the other three fields are found beneath it, and
        /// all four are set only in InitializeComponent.
        /// </summary>
        protected Node _root;
        protected Node _tooltip;
        protected Node _endTooltip;
        /// <summary>
        /// No method in this class writes to this text node, so callers reach it through TimerTxt.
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
        /// A single logger, shared by every instance of this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panelTooltipEndViewBase");


        /// <summary>
        /// root must not be null, since its Game and ContentManager are read for the base
        /// constructor before the body runs.
        /// </summary>
        public GalacticAdventure_panelTooltipEndViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run after AddChild; if one fails, the exception leaves the constructor with
            // root already attached as a child.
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
        /// Each search starts from the node found by the previous one, so timerTxt must sit inside
        /// endTooltip, which must sit inside tooltip; once a lookup throws, the fields after it
        /// stay unset.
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
            // The lambda reads _tooltip when the marshaller runs it, not when it is queued.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// With marshal true (the default), the event is logged and goes through
        /// ContextMarshaller.Marshal; with false it is sent straight from the caller, with neither
        /// marshalling nor logging.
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
        /// The endTooltip methods drive the nested endTooltip node's state machine, which is a
        /// different one from the one show_tooltip and hide_tooltip drive.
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
        /// As with every event here, the name is a plain string, so the compiler does not check it.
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
            // Sends the literal event name "empty", not an empty string.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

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
