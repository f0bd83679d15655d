/*
 * Holds a loaded scene root as a child node and drives the state machine of the "Modes" node found
 * inside it by sending named string events. Construction copies the root's bounds, adopts the root
 * and resolves Modes, and throws if Modes is absent. After that, every send method relies on
 * _modes being set. Each of the eleven event names has a plain method that queues the send through
 * ContextMarshaller.MarshalAsync. It also has a _Sync method that uses ContextMarshaller.Marshal,
 * or sends directly when marshal is false.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Being a Node that owns the root as a child lets the wrapper stand in the scene graph in
    /// place of the raw root.
    /// </summary>
    public class FarmHLCropsCrop_carrotViewBase : Node
    {
        /// <summary>
        /// One static logger shared by all instances, named after this class, which keeps its
        /// output apart from other views' loggers.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_carrotViewBase");

        /// <summary>
        /// Assigned in InitializeComponent from the constructor argument and exposed read-only
        /// through SceneRoot.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Receives every event sent by the methods below; set before the constructor returns, or
        /// the constructor throws.
        /// </summary>
        protected Node _modes;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Game and ContentManager come from root in the base call, which runs first, so passing
        /// null throws NullReferenceException before anything else happens.
        /// </summary>
        public FarmHLCropsCrop_carrotViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's rectangle as its own bounds instead of computing them.
            BoundingRect = root.BoundingRect;
            // Adds root as a child before resolving Modes; the lookup still starts at root, not at
            // this wrapper.
            AddChild(root);
            // A missing Modes node makes this call throw, so construction fails and no view is
            // returned.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; all lookups are done in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line; the stored node references are not cleared.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up a Node named "Modes" starting from root; a null result aborts construction with
        /// ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new Common.View.ViewVerificationException("Can not find field _modes");
        }
		
        /// <summary>
        /// The Info line is written on the calling thread; the lambda given to MarshalAsync reads
        /// _modes only when it runs, and this method does not wait for it.
        /// </summary>
        public void Modes_step_1()
        {
            (Log).Info("Sending event Modes step_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A new ParamEvent<string> carrying the event name is created per send; all eleven
                // events follow this shape.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            });
        }
        /// <summary>
        /// Defaulting marshal to true keeps the logged, marshalled path unless the caller opts out.
        /// </summary>
        public void Modes_step_1_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_1");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
                 });
            }
             else
             {
                 // Taken only when marshal is false; the event is sent immediately on the caller's
                 // thread and no Info line is logged.
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
             }
        }

        /// <summary>
        /// No guard on the current step: calling these out of numeric order still sends the event,
        /// and the state machine alone decides its effect.
        /// </summary>
        public void Modes_step_3()
        {
            (Log).Info("Sending event Modes step_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            });
        }
        public void Modes_step_3_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_3");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
             }
        }

        public void Modes_step_2()
        {
            (Log).Info("Sending event Modes step_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            });
        }
        public void Modes_step_2_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_2");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
             }
        }

        public void Modes_step_5()
        {
            (Log).Info("Sending event Modes step_5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
            });
        }
        public void Modes_step_5_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_5");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
             }
        }

        /// <summary>
        /// Compound names like step_3_4 are passed through as the literal string, with no splitting
        /// or parsing.
        /// </summary>
        public void Modes_step_3_4()
        {
            (Log).Info("Sending event Modes step_3_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            });
        }
        public void Modes_step_3_4_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_3_4");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
             }
        }

        public void Modes_step_0_1()
        {
            (Log).Info("Sending event Modes step_0_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            });
        }
        /// <summary>
        /// Example: Modes_step_0_1_Sync() logs "Sending event Modes step_0_1" and sends via
        /// Marshal, while Modes_step_0_1_Sync(false) sends "step_0_1" directly with no log line.
        /// </summary>
        public void Modes_step_0_1_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_0_1");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
             }
        }

        public void Modes_step_2_3()
        {
            (Log).Info("Sending event Modes step_2_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            });
        }
        public void Modes_step_2_3_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_2_3");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
             }
        }

        /// <summary>
        /// Log text and event value are separate literals in each method, so a rename has to change
        /// both.
        /// </summary>
        public void Modes_step_4_5()
        {
            (Log).Info("Sending event Modes step_4_5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            });
        }
        public void Modes_step_4_5_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_4_5");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
             }
        }

        public void Modes_step_1_2()
        {
            (Log).Info("Sending event Modes step_1_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            });
        }
        public void Modes_step_1_2_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_1_2");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
             }
        }

        public void Modes_step_4()
        {
            (Log).Info("Sending event Modes step_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            });
        }
        public void Modes_step_4_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_4");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
             }
        }

        public void Modes_step_0()
        {
            (Log).Info("Sending event Modes step_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            });
        }
        /// <summary>
        /// Each event pair repeats its name five times: twice in the plain method and three times
        /// in the _Sync method.
        /// </summary>
        public void Modes_step_0_Sync(bool marshal = true)
        {
             if (marshal)
             {
                (Log).Info("Sending event Modes step_0");
                ContextMarshaller.Marshal(Game, () =>
                 {
                     _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
                 });
            }
             else
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
             }
        }

    }
}
