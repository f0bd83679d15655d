/*
 * Adopts a scene node as a map-completion tooltip view and checks, while constructing, that it
 * contains a Modes node. A missing Modes throws ViewVerificationException. Its methods forward the
 * events hide_tooltip, show_tooltip and empty to the state machine of Modes. The plain forms queue
 * the call via ContextMarshaller.MarshalAsync. The _Sync forms use ContextMarshaller.Marshal by
 * default, or call the state machine directly when marshal is false.
 */
using MetroLog;
using Pulse;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapItemsmap_completion_tooltipViewBase : Node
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
        /// Reads root.Game first, so root must be non-null. The root's bounding rectangle is copied
        /// once, the root is added as a child, and only then is Modes looked up.
        /// </summary>
        public LevelUpMapItemsmap_completion_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only one lookup; a missing Modes ends construction with an exception rather than leaving
        /// _modes null.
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
        /// The default of true takes the marshalled path. Passing false skips both marshalling and
        /// the info log.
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
        /// Sends the string empty as the event; this class gives it no meaning beyond passing it
        /// on.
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
        /// Declared last, but as a static initializer it runs before the first constructor call
        /// uses Log.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsmap_completion_tooltipViewBase");
    }
}
