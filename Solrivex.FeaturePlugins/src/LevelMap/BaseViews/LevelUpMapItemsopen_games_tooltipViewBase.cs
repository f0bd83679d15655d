/*
 * Adopts a scene node as the tooltip view for open games and requires a Modes node inside it. If
 * Modes is missing, construction stops with ViewVerificationException. The event pairs send
 * hide_tooltip, show_tooltip or empty to the state machine of Modes. The plain methods always use
 * ContextMarshaller.MarshalAsync. The _Sync methods use ContextMarshaller.Marshal, or send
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
    public class LevelUpMapItemsopen_games_tooltipViewBase : Node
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
        /// The base call reads root.Game and root.ContentManager, so root must not be null. The
        /// root is attached before Modes is resolved.
        /// </summary>
        public LevelUpMapItemsopen_games_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A null from BfSearch throws, so _modes is guaranteed non-null once the constructor
        /// returns.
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
        /// Passing false sends the event straight away on the current thread and omits the info
        /// log; the default of true marshals it.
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
        /// Forwards the event empty; the state machine decides what it does.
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
        /// Static field, set up before any instance is built even though it comes last in the
        /// class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsopen_games_tooltipViewBase");
    }
}
