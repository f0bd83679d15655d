/*
 * Adopts a prebuilt scene node as a child view, takes over its bounds and looks up a descendant
 * called "Modes" during construction. A missing Modes node aborts construction with
 * ViewVerificationException. Afterwards the public methods each deliver one fixed string event,
 * such as "step_0" or "step_2_3", to that node's state machine. The plain variants go through
 * ContextMarshaller.MarshalAsync. The _Sync variants go through ContextMarshaller.Marshal by
 * default, or call the state machine directly when marshal is false.
 */
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{   
    /// <summary>
    /// Not sealed, and its node fields are protected, so a derived class can work with the wrapped
    /// root and the Modes node without searching again.
    /// </summary>
    public class FarmHLCropsCrop_potatoViewBase : Node
    {
        /// <summary>
        /// Holds the constructor's argument and is exposed through the read-only SceneRoot
        /// property.
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;

        /// <summary>
        /// Set once by InitializeComponent and guaranteed non-null afterwards, which is why none of
        /// the senders check it.
        /// </summary>
        protected Node _modes;
        public Node Modes => _modes;



        /// <summary>
        /// Static logger named after this class and shared by every instance. Lifecycle messages
        /// use Trace; event sends use Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLCropsCrop_potatoViewBase));

        /// <summary>
        /// Takes Game and ContentManager from the root itself, so the wrapper and the wrapped node
        /// belong to the same game and content context.
        /// </summary>
        public FarmHLCropsCrop_potatoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounding rectangle so the wrapper covers the same area as the node
            // it contains.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // The root is attached before the lookup. If "Modes" is absent, the thrown
            // ViewVerificationException leaves the constructor and the caller receives no view.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Only traces, then defers to the base Node for teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        
        /// <summary>
        /// Resolves "Modes" with BfSearch a single time and caches it in _modes, so later sends
        /// cost no tree search.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

        }

        /// <summary>
        /// Queues the "step_1" send through ContextMarshaller.MarshalAsync and discards its result,
        /// so failures inside the state machine are not reported to this caller. _modes is read
        /// when the lambda executes.
        /// </summary>
        public void Modes_step_1()
        {
            Log.Info("Sending event Modes step_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }


        /// <summary>
        /// marshal defaults to true, which routes the send through ContextMarshaller.Marshal on
        /// Game. With false, the event goes to the state machine immediately on the current thread
        /// and nothing is logged, so use false only where the caller is already in the right
        /// context.
        /// </summary>
        public void Modes_step_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }

        /// <summary>
        /// Identical to the other senders apart from the event name, here "step_3".
        /// </summary>
        public void Modes_step_3()
        {
            Log.Info("Sending event Modes step_3");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
        }


        public void Modes_step_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_3");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
        }

        public void Modes_step_2()
        {
            Log.Info("Sending event Modes step_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }


        public void Modes_step_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }

        /// <summary>
        /// The log entry is written before queuing, so it records the request rather than its
        /// handling.
        /// </summary>
        public void Modes_step_5()
        {
            Log.Info("Sending event Modes step_5");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
        }


        public void Modes_step_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_5");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
            }
        }

        /// <summary>
        /// "step_3_4" is delivered as one string; the state machine alone decides whether and how
        /// it matches a transition.
        /// </summary>
        public void Modes_step_3_4()
        {
            Log.Info("Sending event Modes step_3_4");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
        }


        public void Modes_step_3_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_3_4");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            }
        }

        public void Modes_step_0_1()
        {
            Log.Info("Sending event Modes step_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
        }


        public void Modes_step_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_0_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            }
        }

        public void Modes_step_2_3()
        {
            Log.Info("Sending event Modes step_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
        }


        public void Modes_step_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_2_3");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            }
        }

        public void Modes_step_4_5()
        {
            Log.Info("Sending event Modes step_4_5");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
        }


        /// <summary>
        /// false bypasses both the marshaller and logging, which suits calls made from code already
        /// running inside a marshalled callback.
        /// </summary>
        public void Modes_step_4_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_4_5");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            }
        }

        public void Modes_step_1_2()
        {
            Log.Info("Sending event Modes step_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
        }


        public void Modes_step_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_1_2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            }
        }

        public void Modes_step_4()
        {
            Log.Info("Sending event Modes step_4");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
        }


        public void Modes_step_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_4");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            }
        }

        /// <summary>
        /// A plain sender never waits for the state machine. Calling step_0 and then step_0_1 only
        /// queues both sends, and the state machine sees them as the marshaller runs them.
        /// </summary>
        public void Modes_step_0()
        {
            Log.Info("Sending event Modes step_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }


        public void Modes_step_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_0");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }


    }
}
