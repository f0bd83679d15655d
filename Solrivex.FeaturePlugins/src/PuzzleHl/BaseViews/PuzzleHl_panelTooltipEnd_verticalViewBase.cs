/*
 * Vertical variant of the tooltip end view, with the same structure as
 * PuzzleHl_panelTooltipEndViewBase. It adopts a root node and resolves "tooltip", then
 * "endTooltip" beneath it, then the "timerTxt" BitmapTextNode beneath that, failing with
 * ViewVerificationException on the first missing name. Its methods send the same four string
 * events ("show_tooltip", "hide_tooltip", "show_regular_timer_end", "empty") to the tooltip or
 * endTooltip state machine. They go either through ContextMarshaller.MarshalAsync or
 * ContextMarshaller.Marshal, or are sent directly when the Sync form is called with marshal false.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public class PuzzleHl_panelTooltipEnd_verticalViewBase : Pulse.Scene.Node
    {
        #region Fields
        /// <summary>
        /// The logger name matches this class, so its trace and info lines can be told apart from
        /// the horizontal view's.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panelTooltipEnd_verticalViewBase");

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
        public PuzzleHl_panelTooltipEnd_verticalViewBase(Pulse.Scene.Node root)
            :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The view is sized to the adopted root so layout treats the wrapper and its content
            // alike.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after AddChild; a thrown ViewVerificationException leaves this half-built node
            // unreturned to the caller.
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
        /// The searches are chained, each starting from the previous result, so the exported scene
        /// must nest these three names in this order.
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

            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// Default marshal = true logs and routes the send through ContextMarshaller.Marshal; false
        /// sends directly and silently.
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

        /// <summary>
        /// Same pattern as the show variant, for the "hide_tooltip" event.
        /// </summary>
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
        /// Sends to endTooltip, not tooltip, so it drives the inner part's states.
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

        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");

            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Synchronous form of the "empty" event; the unmarshalled branch assumes the caller is
        /// already in the right context.
        /// </summary>
        public void endTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event endTooltip empty");

                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion
    }
}
