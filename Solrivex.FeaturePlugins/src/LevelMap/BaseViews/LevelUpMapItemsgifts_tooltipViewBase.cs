/*
 * Wraps a scene node as a tooltip view whose only named part is a Modes node. Modes is found at
 * construction, or else the constructor throws ViewVerificationException. Three method pairs send
 * hide_tooltip, show_tooltip or empty to the Modes state machine. They go either through
 * ContextMarshaller.MarshalAsync or, in the _Sync forms, through ContextMarshaller.Marshal, or
 * directly when marshal is false.
 */
using MetroLog;
using Pulse;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapItemsgifts_tooltipViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// A null root fails in the base call, before anything is logged. root becomes a child of
        /// this node before Modes is looked up.
        /// </summary>
        public LevelUpMapItemsgifts_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A null result from BfSearch is treated as missing and throws, so a constructed instance
        /// always has a non-null _modes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

        }

        public void Modes_hide_tooltip()
        {
            Log.Info("Sending event Modes hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        /// <summary>
        /// With marshal false, the event is sent immediately on the calling thread and the info log
        /// line is skipped.
        /// </summary>
        public void Modes_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_tooltip");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        public void Modes_show_tooltip()
        {
            Log.Info("Sending event Modes show_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        public void Modes_show_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_tooltip");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        /// <summary>
        /// Forwards the event name empty; what it means is left to the state machine, not to this
        /// class.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Initialized before any instance exists, despite being declared at the end of the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsgifts_tooltipViewBase");
    }
}
