/*
 * Presents a scene subtree as a node and locates its "Modes" child once, at construction, and
 * drives that child's state machine with string events. The constructor hands the root's Game and
 * ContentManager to the base Node, adopts the root's bounding rect, adds the root as a child, then
 * resolves _modes. A missing Modes node therefore stops construction instead of failing on a later
 * send. Each event has two methods. One logs and queues the send through
 * ContextMarshaller.MarshalAsync. Its _Sync partner goes through ContextMarshaller.Marshal, or
 * sends inline when marshal is false. The lifecycle overrides add tracing only.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    public class FarmHLCropsCrop_sunflowerViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Logger keyed by the class name. Every marshalled send writes an Info entry, while
        /// construction and lifecycle calls write Trace entries.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_sunflowerViewBase");

        /// <summary>
        /// These fields hold the wrapped subtree and its Modes node. Both are set only in
        /// InitializeComponent, and derived views can use them because they are protected.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;

        
        /// <summary>
        /// Returns the subtree that was passed to the constructor and added as a child.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// Returns the node whose state machine receives every event below. A constructed instance
        /// always has it, since the lookup throws otherwise.
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// Reads root.Game and root.ContentManager in the base call, so a null root fails before
        /// any logging. The bounding rect is taken and the root attached before
        /// InitializeComponent, and a failed lookup there means the caller receives an exception
        /// instead of an object.
        /// </summary>
        public FarmHLCropsCrop_sunflowerViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);


            InitializeComponent(root);
        }

        /// <summary>
        /// Traces, then defers entirely to the base Node. Nothing here depends on _modes.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Only traces and calls the base. The field references are left in place.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Uses BfSearch to find a Node named "Modes" beneath root and throws
        /// ViewVerificationException when the result is null. This single check lets the send
        /// methods use _modes without guarding it.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }



        /// <summary>
        /// Logs the event, then passes a closure that sends "step_1" to MarshalAsync. The method
        /// returns after handing it over.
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
        /// The marshal flag defaults to true, which routes the send through
        /// ContextMarshaller.Marshal.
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
            							// With marshal false, the event goes straight to SendEvent
            							// on the current thread with no marshaller and no Info
            							// log.
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));

            }
        }
        /// <summary>
        /// The step_3 pair. The pairs are declared out of numeric order, so locate them by event
        /// name.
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
        /// Sends "step_2". The string literal is the whole difference between this pair and the
        /// others, and the compiler cannot check it.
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
        /// Sends "step_5", the largest single-step event this view offers.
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
        /// "step_3_4" is a single event string. It does not send step_3 and step_4 in turn.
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
        /// Sends "step_0_1", the lowest compound event.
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
        /// Sends "step_2_3" with the same log-then-queue sequence as the other plain methods.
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
        /// Sends "step_4_5", the highest compound event.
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
        /// Sends "step_1_2". The _Sync form below keeps the same two marshal options.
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
        /// Sends "step_4". A new event needs a full copy of a pair like this, with the literal
        /// changed in all three SendEvent calls.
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
        /// Final pair, sending "step_0". Across the class there are eleven events: step_0 through
        /// step_5 plus the adjacent compounds step_0_1 through step_4_5.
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
            							// Inline step_0 send on the caller's thread. As in every
            							// direct branch, no Info entry is written.
            							_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));

            }
        }
    }
}
