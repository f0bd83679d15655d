/*
 * Wraps a scene subtree as a view node, finds the node named "Modes" inside it during
 * construction, and exposes a pair of methods for each string event that can be sent to that
 * node's state machine. The constructor passes the root's Game and ContentManager to the base
 * Node, takes the root's bounding rect, adds the root as a child, and only then resolves _modes,
 * so every later send relies on that lookup having succeeded. For each event, the plain method
 * logs and hands the send to ContextMarshaller.MarshalAsync. The matching _Sync method uses
 * ContextMarshaller.Marshal, or with marshal set to false calls the state machine directly on the
 * caller's thread. The lifecycle overrides only trace and defer to the base Node.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    public class FarmHLCropsCrop_sugar_caneViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The logger is named after the class. Trace entries cover construction and the lifecycle,
        /// and Info entries are written for each event sent through a marshalled path.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_sugar_caneViewBase");

        /// <summary>
        /// _root is the subtree given to the constructor and _modes is the node found inside it.
        /// Both are assigned once in InitializeComponent and are protected, so derived views can
        /// reach them directly.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;

        
        /// <summary>
        /// Read-only access to the wrapped subtree. It is non-null after a successful constructor,
        /// because the root was dereferenced there.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// Read-only access to the resolved Modes node. It cannot be null on a constructed
        /// instance, because a failed lookup throws before the constructor returns.
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read before the body
        /// runs. BoundingRect and AddChild are applied before the lookup. If the Modes node is
        /// missing, the exception leaves the constructor and no instance reaches the caller.
        /// </summary>
        public FarmHLCropsCrop_sugar_caneViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);


            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry. All initialization logic stays in the base Node, and the Modes
        /// lookup has already happened in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Tears nothing down here. _root and _modes keep their references, and cleanup is left to
        /// the base Node.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up a Node named "Modes" under root with BfSearch and throws
        /// ViewVerificationException if none is found. This is the only check guarding every _modes
        /// use below, which is why the send methods do no null checks.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }



        /// <summary>
        /// Logs, then passes the "step_1" send to MarshalAsync and returns. Every event below
        /// repeats this shape, and only the string payload changes.
        /// </summary>
        public void Modes_step_1()
        {
            Log.Info("Sending event Modes step_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            });
        }
        /// <summary>
        /// Sends the same "step_1" event through ContextMarshaller.Marshal when marshal is true,
        /// which is the default.
        /// </summary>
        public void Modes_step_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            });
            }
            else
            {
            							// Direct path: SendEvent runs inline on the caller's
            							// thread, bypassing the marshaller, and no Info entry is
            							// logged for it.
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));

            }
        }

        /// <summary>
        /// The step_3 pair follows the step_1 pattern. The pairs are not in numeric order, so find
        /// them by event name rather than by position.
        /// </summary>
        public void Modes_step_3()
        {
            Log.Info("Sending event Modes step_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            });
        }
        public void Modes_step_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_3");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));

            }
        }
        /// <summary>
        /// Sends "step_2". The literal is the only thing that tells this pair apart from the
        /// others, and the compiler does not check it against the state machine's event names.
        /// </summary>
        public void Modes_step_2()
        {
            Log.Info("Sending event Modes step_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            });
        }
        public void Modes_step_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));

            }
        }
        /// <summary>
        /// Sends "step_5", the highest single-step event this view exposes.
        /// </summary>
        public void Modes_step_5()
        {
            Log.Info("Sending event Modes step_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
            });
        }
        public void Modes_step_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_5");
                Pulse.ContextMarshaller.Marshal(Game, () =>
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
        /// A compound name such as "step_3_4" is passed as one string. It is one event, not step_3
        /// followed by step_4.
        /// </summary>
        public void Modes_step_3_4()
        {
            Log.Info("Sending event Modes step_3_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            });
        }
        public void Modes_step_3_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_3_4");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));

            }
        }
        /// <summary>
        /// Sends "step_0_1", the first of the five compound events.
        /// </summary>
        public void Modes_step_0_1()
        {
            Log.Info("Sending event Modes step_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            });
        }
        public void Modes_step_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));

            }
        }
        /// <summary>
        /// Sends "step_2_3" through the asynchronous marshaller, with the same logging as the other
        /// plain methods.
        /// </summary>
        public void Modes_step_2_3()
        {
            Log.Info("Sending event Modes step_2_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            });
        }
        public void Modes_step_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_2_3");
                Pulse.ContextMarshaller.Marshal(Game, () =>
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
        /// Sends "step_4_5", the last compound event.
        /// </summary>
        public void Modes_step_4_5()
        {
            Log.Info("Sending event Modes step_4_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            });
        }
        public void Modes_step_4_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_4_5");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));

            }
        }
        /// <summary>
        /// Sends "step_1_2". Its _Sync form below offers the same three paths as every other event.
        /// </summary>
        public void Modes_step_1_2()
        {
            Log.Info("Sending event Modes step_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            });
        }
        public void Modes_step_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));

            }
        }
        /// <summary>
        /// Sends "step_4". Adding an event means copying a whole pair like this one and changing
        /// the literal in all three SendEvent calls.
        /// </summary>
        public void Modes_step_4()
        {
            Log.Info("Sending event Modes step_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            });
        }
        public void Modes_step_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_4");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            });
            }
            else
            {
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));

            }
        }
        /// <summary>
        /// The final pair sends "step_0". In total the class covers eleven events: step_0 through
        /// step_5 and the five adjacent compounds step_0_1 through step_4_5.
        /// </summary>
        public void Modes_step_0()
        {
            Log.Info("Sending event Modes step_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            });
        }
        public void Modes_step_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_0");
                Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            });
            }
            else
            {
            							// Unmarshalled step_0 send. Like every direct branch, it
            							// skips logging.
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));

            }
        }
    }
}
