/*
 * Wraps the end-tooltip scene tree in a Pulse.Scene.Node. It copies the root's bounds, adds the
 * root as a child, and then finds a chain of three nodes: tooltip from the root, tooltipType from
 * tooltip, and the timerTxt text node from tooltipType. Each link must be found before the next is
 * searched for, and a missing one throws ViewVerificationException. Only tooltip's state machine
 * gets events: show_tooltip and hide_tooltip. Each event is sent through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly when the _Sync
 * variant gets marshal false.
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
    public class RedBeardTreasure_panelTooltipEndViewBase : Pulse.Scene.Node {
        private static readonly ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(
            nameof(RedBeardTreasure_panelTooltipEndViewBase));

        /// <summary>
        /// Gets a generic scene root, used for prefabs. For ViewMediator, it's the CCBI root.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }

        /// <summary>
        /// The constructor argument, set before the first lookup. Only tooltip is searched for
        /// directly from it.
        /// </summary>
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
        /// Found from the root. It is both the search base for tooltipType and the target of every
        /// event method.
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
        /// Searched for from tooltip. It is the search base for timerTxt.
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
        /// Last link of the chain. It is found only under tooltipType, so a timerTxt elsewhere in
        /// the tree is not picked up.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _timerTxt;

        /// <summary>
        /// root must be non-null because the base constructor takes its Game and ContentManager. A
        /// missing node throws after AddChild has run.
        /// </summary>
        public RedBeardTreasure_panelTooltipEndViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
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
        /// Each result is checked for null before it is used as the next search base. Otherwise a
        /// missing tooltip would surface as a null dereference instead of a named error.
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
        /// Logs, then passes MarshalAsync a closure that sends show_tooltip to tooltip's state
        /// machine. Its result is discarded.
        /// </summary>
        public void tooltip_show_tooltip() {
            Log.Info("Sending event tooltip show_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); });
        }

        /// <summary>
        /// With marshal true, the default, the send is logged and goes through Marshal. With false,
        /// SendEvent runs at once in the caller's context with no log line.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip show_tooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        /// <summary>
        /// Same pattern as tooltip_show_tooltip, with hide_tooltip.
        /// </summary>
        public void tooltip_hide_tooltip() {
            Log.Info("Sending event tooltip hide_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
        }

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
