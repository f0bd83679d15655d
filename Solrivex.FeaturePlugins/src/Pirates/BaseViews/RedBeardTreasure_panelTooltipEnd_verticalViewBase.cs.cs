/*
 * Wraps the vertical end-tooltip scene tree in a Pulse.Scene.Node, in the same way as the
 * horizontal tooltip view. It copies the root's bounds, adds the root as a child, and finds
 * tooltip, then tooltipType beneath it, then the timerTxt text node beneath that. The first
 * missing name throws ViewVerificationException. The show_tooltip and hide_tooltip pairs send to
 * tooltip's state machine, either through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly when marshal is false.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse;
using Solrivex.BaseViews;
using System.Runtime.InteropServices;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    using ILogger = global::MetroLog.ILogger;

    /// <summary>
    /// Creates a base for view panelTooltipEnd 
    /// </summary>
    public class RedBeardTreasure_panelTooltipEnd_verticalViewBase : Pulse.Scene.Node {
        /// <summary>
        /// Named after the vertical class, so its log lines are distinct from the horizontal
        /// tooltip view's.
        /// </summary>
        private static readonly ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(
            nameof(RedBeardTreasure_panelTooltipEnd_verticalViewBase));

        /// <summary>
        /// Gets a generic scene root, used for prefabs. For ViewMediator, it's the CCBI root.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }

        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Gets a field named [tooltip]
        /// </summary>
        public Pulse.Scene.Node Tooltip {
            get {
                return _tooltip;
            }
        }

        /// <summary>
        /// Found from the root. It is the search base for tooltipType and the only node that gets
        /// events.
        /// </summary>
        protected Pulse.Scene.Node _tooltip;

        /// <summary>
        /// Gets a field named [tooltipType]
        /// </summary>
        public Pulse.Scene.Node TooltipType {
            get {
                return _tooltipType;
            }
        }

        /// <summary>
        /// Searched for from tooltip, so tooltip must pass its null check first.
        /// </summary>
        protected Pulse.Scene.Node _tooltipType;

        /// <summary>
        /// Gets a component [timerTxt]
        /// </summary>
        public Pulse.Scene.BitmapTextNode TimerTxt {
            get {
                return _timerTxt;
            }
        }

        /// <summary>
        /// Searched for only beneath tooltipType, the end of the three-step chain.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _timerTxt;

        /// <summary>
        /// Takes Game and ContentManager from root, so root must be non-null. The root is a child
        /// before the lookups run, and a failed lookup throws after that.
        /// </summary>
        public RedBeardTreasure_panelTooltipEnd_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Order is fixed by the chain: tooltip, then tooltipType, then timerTxt. Each is checked
        /// before the next search starts from it.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _tooltip = _root.BfSearch<Pulse.Scene.Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _tooltipType = _tooltip.BfSearch<Pulse.Scene.Node>("tooltipType");
            if (_tooltipType == null) throw new ViewVerificationException("Can not find field _tooltipType");
            _timerTxt = _tooltipType.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
        }




        /// <summary>
        /// Queues show_tooltip through MarshalAsync. _tooltip is read when the closure runs, not
        /// when this method is called.
        /// </summary>
        public void tooltip_show_tooltip() {
            Log.Info("Sending event tooltip show_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); });
        }

        /// <summary>
        /// The default marshal true logs and uses Marshal. False calls SendEvent at once and logs
        /// nothing.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip show_tooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        public void tooltip_hide_tooltip() {
            Log.Info("Sending event tooltip hide_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
        }

        /// <summary>
        /// Mirrors tooltip_show_tooltip_Sync with the string hide_tooltip. Only the marshalled
        /// branch logs.
        /// </summary>
        public void tooltip_hide_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip hide_tooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }
    }

}
