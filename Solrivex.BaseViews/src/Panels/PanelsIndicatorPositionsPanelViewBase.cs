/*
 * Wraps a loaded scene subtree in a Node, finds three named descendants in it and exposes them. It
 * also offers wrappers that send named string events to the state machines of two of those
 * descendants. The constructor copies the subtree's bounds, adds it as a child and resolves the
 * descendants, throwing ViewVerificationException when a name is not found. Each event has two
 * entry points. The plain one always logs and hands the send to ContextMarshaller.MarshalAsync.
 * The _Sync one uses ContextMarshaller.Marshal by default, or with marshal false sends directly
 * without logging.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels
{
    public class PanelsIndicatorPositionsPanelViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PanelsIndicatorPositionsPanelViewBase));

        /// <summary>
        /// Holds the subtree passed to the constructor, typed as ScreenAlignmentNode. It is set
        /// once in InitializeComponent and read through SceneRoot.
        /// </summary>
        protected ScreenAlignmentNode   _root;
        /// <summary>
        /// The three nodes are resolved by name in InitializeComponent. Once the constructor
        /// returns, none of them is null, because a failed lookup throws instead.
        /// </summary>
        protected Node _modes;
        protected Node _panelPosition;
        protected Node _panelHolder;
        public ScreenAlignmentNode SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node PanelPosition { get { return _panelPosition; } }
        public Node PanelHolder { get { return _panelHolder; } }

        /// <summary>
        /// The root's Game and ContentManager references are handed to the base Node, so the
        /// wrapper is built against the same game and content as its subtree.
        /// </summary>
        public PanelsIndicatorPositionsPanelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Bounds are copied from root, so the wrapper reports the rectangle of the content it
            // adopts.
            BoundingRect = root.BoundingRect;

            // Root is attached before the lookups run, so if InitializeComponent throws, root is
            // already a child of this partly built node.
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
        /// Casts root to ScreenAlignmentNode, which throws InvalidCastException for any other Node
        /// type. It then searches each name inside the node found just before it: Modes under root,
        /// PanelPosition under Modes, panelHolder under PanelPosition. The first name that is not
        /// found stops the chain with ViewVerificationException, and the later fields stay unset.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _panelPosition = _modes.BfSearch<Node>("PanelPosition");
            if (_panelPosition == null)
                throw new ViewVerificationException("Can not find field _panelPosition");

            _panelHolder = _panelPosition.BfSearch<Node>("panelHolder");
            if (_panelHolder == null)
                throw new ViewVerificationException("Can not find field _panelHolder");
        }

        /// <summary>
        /// The log line is written at call time. The event itself is sent only when
        /// ContextMarshaller.MarshalAsync runs the lambda, which reads _modes at that moment.
        /// </summary>
        public void Modes_show_anim()
        {
            Log.Info("Sending event Modes show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With false,
        /// SendEvent runs on the caller's thread.
        /// </summary>
        public void Modes_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
            else
            {
                // Unlike the marshalled branch, this path writes no log line.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }

        /// <summary>
        /// The event name is a literal string that the Modes state machine must recognise;
        /// hide_anim and hide are separate events.
        /// </summary>
        public void Modes_hide_anim()
        {
            Log.Info("Sending event Modes hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        public void Modes_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Sends hide, a different event from hide_anim, to the same Modes state machine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends show, a different event from show_anim.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// PanelPosition events target the state machine of the node found under Modes, not Modes
        /// itself. Three such events exist, numbered 0 to 2.
        /// </summary>
        public void PanelPosition_Modes_position_2()
        {
            Log.Info("Sending event PanelPosition Modes_position_2");
            ContextMarshaller.MarshalAsync(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2")));
        }

        /// <summary>
        /// Same split as the Modes _Sync methods: marshal true logs and uses Marshal, while false
        /// sends directly and silently.
        /// </summary>
        public void PanelPosition_Modes_position_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PanelPosition Modes_position_2");
                ContextMarshaller.Marshal(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2")));
            }
            else
            {
                _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2"));
            }
        }

        /// <summary>
        /// The target is the PanelPosition state machine, which is resolved once in the
        /// constructor.
        /// </summary>
        public void PanelPosition_Modes_position_1()
        {
            Log.Info("Sending event PanelPosition Modes_position_1");
            ContextMarshaller.MarshalAsync(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1")));
        }

        public void PanelPosition_Modes_position_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PanelPosition Modes_position_1");
                ContextMarshaller.Marshal(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1")));
            }
            else
            {
                _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1"));
            }
        }

        /// <summary>
        /// Position 0 is sent the same way as positions 1 and 2; only the event string differs.
        /// </summary>
        public void PanelPosition_Modes_position_0()
        {
            Log.Info("Sending event PanelPosition Modes_position_0");
            ContextMarshaller.MarshalAsync(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0")));
        }

        public void PanelPosition_Modes_position_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PanelPosition Modes_position_0");
                ContextMarshaller.Marshal(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0")));
            }
            else
            {
                // This direct send skips both ContextMarshaller and the log.
                _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0"));
            }
        }
    }
}
