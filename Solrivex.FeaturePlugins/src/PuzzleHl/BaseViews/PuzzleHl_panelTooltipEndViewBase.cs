/*
 * Wraps a loaded scene subtree as a tooltip view whose end part carries a timer text. The
 * constructor attaches the given root as a child, copies its bounds, and looks up three named
 * descendants, throwing ViewVerificationException if any is missing. The public methods send fixed
 * string events to the state machines of the "tooltip" and "endTooltip" nodes. Each event has two
 * forms: one calls ContextMarshaller.MarshalAsync, and the other calls ContextMarshaller.Marshal,
 * or sends directly on the caller's thread when marshal is false.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public class PuzzleHl_panelTooltipEndViewBase : Pulse.Scene.Node
    {
        #region Fields
        /// <summary>
        /// Shared by all instances; lifecycle steps log at Trace level and each marshalled event
        /// send logs at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panelTooltipEndViewBase");

        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _tooltip;
        protected Pulse.Scene.Node _endTooltip;
        protected Pulse.Scene.BitmapTextNode _timerTxt;
        #endregion

        #region Member Properties
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
        public Pulse.Scene.Node EndTooltip { get { return _endTooltip; } }
        public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
        #endregion

        #region Constructor
        public PuzzleHl_panelTooltipEndViewBase(Pulse.Scene.Node root)
            :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the root's bounds so that it covers the same area as the subtree
            // it adopts.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run last, after the root is attached, and any missing node throws out of the
            // constructor, so no view is returned with a null field.
            InitializeComponent(root);
        }
        #endregion

        #region Node Methods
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
        #endregion

        #region Private Methods
        /// <summary>
        /// Each search starts from the node found before it: "endTooltip" must lie under "tooltip",
        /// and "timerTxt" must lie under "endTooltip", or the lookup fails even if a node of that
        /// name exists elsewhere.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _tooltip = _root.BfSearch<Pulse.Scene.Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _endTooltip = _tooltip.BfSearch<Pulse.Scene.Node>("endTooltip");
            if (_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");
            _timerTxt = _endTooltip.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
        }
        #endregion

        #region Event Callbacks
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");

            // The lambda reads _tooltip when it runs, not when it is queued.
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// With marshal set to false, both the log line and the context switch are skipped, so the
        /// caller must already be in a context where the state machine may be touched.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_tooltip");

                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");

            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_tooltip");

                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        /// <summary>
        /// Targets the nested endTooltip state machine rather than the outer tooltip one.
        /// </summary>
        public void endTooltip_show_regular_timer_end()
        {
            Log.Info("Sending event endTooltip show_regular_timer_end");

            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end")));
        }

        public void endTooltip_show_regular_timer_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip show_regular_timer_end");

                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end"));
            }
        }

        /// <summary>
        /// Sends the "empty" event through the same asynchronous path as the other single-call
        /// senders.
        /// </summary>
        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");

            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void endTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip empty");

                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                // Direct send on the calling thread, with no logging.
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion
    }
}
