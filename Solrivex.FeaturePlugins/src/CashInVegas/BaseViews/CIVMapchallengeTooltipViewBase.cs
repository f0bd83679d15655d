/*
 * Wraps a loaded scene node as a tooltip view: the constructor adds the given root as a child,
 * takes its bounding rectangle, and finds the "Modes" node beneath it. Every public action sends
 * one named string event to the state machine of that Modes node. The events are show and hide for
 * top, right, bottom and left, plus tooltip_empty. Each event has two entry points: a plain method
 * that passes the send to ContextMarshaller.MarshalAsync with the Game, and a _Sync method that
 * uses ContextMarshaller.Marshal or, when told not to marshal, sends directly. Because the lookup
 * runs inside the constructor, an instance only exists once Modes has been found.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Pulse;
    using Pulse.Scene;
    using Pulse.Events;
    using Pulse.Components;

    using Solrivex.Common.View;

    using MetroLog;


    public class CIVMapchallengeTooltipViewBase : Node
    {
        #region Protected Nodes

        /// <summary>
        /// Set in InitializeComponent from the constructor argument rather than by an initializer;
        /// SceneRoot returns it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Receives every event sent by this class; it is non-null once construction succeeds,
        /// because InitializeComponent throws otherwise.
        /// </summary>
        protected Node _modes;
        #endregion

        #region Public Nodes
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        #endregion

        /// <summary>
        /// One logger shared by all instances; Trace marks lifecycle steps and Info marks each
        /// marshalled event send.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CIVMapchallengeTooltipViewBase>();

        /// <summary>
        /// The base Node is built from the root's Game and ContentManager, so the wrapper shares
        /// them with the scene it wraps. The steps run in order: bounding rectangle copied, root
        /// attached as child, then node lookup. A missing Modes node therefore throws
        /// ViewVerificationException out of the constructor after the root has already been added.
        /// </summary>
        public CIVMapchallengeTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds nothing beyond a trace line; initialization is left to the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Likewise only traces before deferring to the base Node.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up Modes by the exact name "Modes" with BfSearch starting from the root; if the
        /// scene has no node of that name, construction fails with the message below.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        #region Sending Events

        /// <summary>
        /// Fire-and-forget form: logs, then hands the send to ContextMarshaller.MarshalAsync with
        /// the Game instead of calling SendEvent directly. Every other plain method below follows
        /// this same pattern; only the event string differs.
        /// </summary>
        public void Modes_tooltip_top_hide()
        {
            Log.Info("Sending event Modes tooltip_top_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide")));
        }

        /// <summary>
        /// With marshal true, the default, it logs and routes the send through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With marshal false it calls SendEvent
        /// directly on the current thread and writes no log line, so that path leaves no trace in
        /// the log.
        /// </summary>
        public void Modes_tooltip_top_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_top_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide"));
            }
        }

        public void Modes_tooltip_right_show()
        {
            Log.Info("Sending event Modes tooltip_right_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_show")));
        }

        public void Modes_tooltip_right_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_right_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_show"));
            }
        }

        /// <summary>
        /// Pairs with tooltip_top_hide above; the class keeps no record of which side is showing,
        /// so the order of show and hide calls is left to callers and the state machine.
        /// </summary>
        public void Modes_tooltip_top_show()
        {
            Log.Info("Sending event Modes tooltip_top_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show")));
        }

        public void Modes_tooltip_top_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_top_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show"));
            }
        }

        /// <summary>
        /// Bottom counterpart of the top events, sent the same way.
        /// </summary>
        public void Modes_tooltip_bottom_show()
        {
            Log.Info("Sending event Modes tooltip_bottom_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show")));
        }

        public void Modes_tooltip_bottom_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_bottom_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show"));
            }
        }

        public void Modes_tooltip_bottom_hide()
        {
            Log.Info("Sending event Modes tooltip_bottom_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide")));
        }

        public void Modes_tooltip_bottom_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_bottom_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide"));
            }
        }

        /// <summary>
        /// Left side show; tooltip_left_hide follows with the same structure.
        /// </summary>
        public void Modes_tooltip_left_show()
        {
            Log.Info("Sending event Modes tooltip_left_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_show")));
        }

        public void Modes_tooltip_left_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_left_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_show"));
            }
        }

        public void Modes_tooltip_left_hide()
        {
            Log.Info("Sending event Modes tooltip_left_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_hide")));
        }

        public void Modes_tooltip_left_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_left_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_hide"));
            }
        }

        /// <summary>
        /// Right hide completes the show and hide pair for the right side, whose show method
        /// appears earlier.
        /// </summary>
        public void Modes_tooltip_right_hide()
        {
            Log.Info("Sending event Modes tooltip_right_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_hide")));
        }

        public void Modes_tooltip_right_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_right_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_hide"));
            }
        }

        /// <summary>
        /// tooltip_empty is the one event here that names no side; it is sent the same way as the
        /// others.
        /// </summary>
        public void Modes_tooltip_empty()
        {
            Log.Info("Sending event Modes tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        /// <summary>
        /// As with the other _Sync methods, marshal=false skips both the log line and
        /// ContextMarshaller.
        /// </summary>
        public void Modes_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        #endregion
    }
}
