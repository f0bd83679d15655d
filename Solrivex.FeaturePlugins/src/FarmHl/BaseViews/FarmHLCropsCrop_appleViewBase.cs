/*
 * Wraps a loaded scene node so callers can drive the state machine of a node named "Modes" under
 * it by sending named events. The constructor adopts the given root as its own child, copies its
 * bounds and then looks up "Modes". It throws if that node is absent, so every later method can
 * use _modes without a null check. Each of eleven event names has a pair of methods. One hands the
 * send to ContextMarshaller.MarshalAsync. The other hands it to ContextMarshaller.Marshal, or,
 * when its flag is false, sends directly on the calling thread.
 */
using Pulse.Scene;

using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    public class FarmHLCropsCrop_appleViewBase : global::Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger shared by all instances of this class, named through nameof so that
        /// renaming the class keeps the logger name in step.
        /// </summary>
        private static readonly global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLCropsCrop_appleViewBase));

        /// <summary>
        /// Holds the same instance as the constructor's root argument, which is also this node's
        /// child; it is protected so subclasses can reach nodes under it.
        /// </summary>
        protected global::Pulse.Scene.Node _root;
        /// <summary>
        /// Holds the node found under _root by the name "Modes"; its StateMachine receives every
        /// event this class sends.
        /// </summary>
        protected global::Pulse.Scene.Node _modes;

        /// <summary>
        /// These two properties are read-only views of the fields; with no setters, outside code
        /// cannot swap the nodes, though subclasses still can through the protected fields.
        /// </summary>
        public global::Pulse.Scene.Node SceneRoot => _root;
        public global::Pulse.Scene.Node Modes => _modes;


        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base call
        /// before this body runs, so a null root fails before the trace log. The bounds are copied
        /// and root is attached before the lookup, so a missing "Modes" throws only after root has
        /// already been added to this node.
        /// </summary>
        public FarmHLCropsCrop_appleViewBase(global::Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied once, at construction; later changes to root's BoundingRect
            // are not carried over to this wrapper.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            InitializeComponent(root);
        }



        /// <summary>
        /// This override only adds a trace line; the base.OnInitialize call must stay so that
        /// Node's own initialization still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Like OnInitialize, this override only adds a trace line around the base call, for
        /// teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Turns a scene without a node named "Modes" into a ViewVerificationException at
        /// construction, rather than a NullReferenceException on the first event sent.
        /// </summary>
        private void InitializeComponent(global::Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<global::Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
        }

        /// <summary>
        /// Logs first, then passes Game and a lambda to MarshalAsync. The lambda reads _modes and
        /// builds a new ParamEvent only when it runs, not when this method is called. Any value
        /// MarshalAsync returns is discarded.
        /// </summary>
        public void Modes_step_1()
        {
            Log.Info("Sending event Modes step_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1")));
        }

        /// <summary>
        /// With marshal true, the default, the send is logged and goes through Marshal. With false,
        /// the event goes straight to the state machine and nothing is logged.
        /// </summary>
        public void Modes_step_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_1");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1")));
            }
            else
            {
                // No marshalling is done here, so the caller must already be on whatever context
                // the state machine needs.
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1"));
            }
        }

        /// <summary>
        /// The literal "step_3", not the method name, is what reaches the state machine, so
        /// renaming this method leaves the event unchanged.
        /// </summary>
        public void Modes_step_3()
        {
            Log.Info("Sending event Modes step_3");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_3")));
        }

        public void Modes_step_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_3");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_3"));
            }
        }

        public void Modes_step_2()
        {
            Log.Info("Sending event Modes step_2");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_2")));
        }

        public void Modes_step_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_2");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_2"));
            }
        }

        public void Modes_step_5()
        {
            Log.Info("Sending event Modes step_5");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_5")));
        }

        public void Modes_step_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_5");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_5"));
            }
        }

        /// <summary>
        /// "step_3_4" is a single event string of its own; this method sends only that one string,
        /// not "step_3" followed by "step_4".
        /// </summary>
        public void Modes_step_3_4()
        {
            Log.Info("Sending event Modes step_3_4");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_3_4")));
        }

        public void Modes_step_3_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_3_4");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_3_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_3_4"));
            }
        }

        /// <summary>
        /// Like every pair here, this one differs from the others only in its string literal. To
        /// add an event, copy a pair and change the literal in all three of its sends.
        /// </summary>
        public void Modes_step_0_1()
        {
            Log.Info("Sending event Modes step_0_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_0_1")));
        }

        public void Modes_step_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_0_1");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_0_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_0_1"));
            }
        }

        public void Modes_step_2_3()
        {
            Log.Info("Sending event Modes step_2_3");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_2_3")));
        }

        public void Modes_step_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_2_3");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_2_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_2_3"));
            }
        }

        public void Modes_step_4_5()
        {
            Log.Info("Sending event Modes step_4_5");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_4_5")));
        }

        public void Modes_step_4_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_4_5");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_4_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_4_5"));
            }
        }

        public void Modes_step_1_2()
        {
            Log.Info("Sending event Modes step_1_2");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1_2")));
        }

        public void Modes_step_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_1_2");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1_2"));
            }
        }

        public void Modes_step_4()
        {
            Log.Info("Sending event Modes step_4");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_4")));
        }

        public void Modes_step_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_4");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_4"));
            }
        }

        /// <summary>
        /// The methods are declared in no numeric order of their steps; nothing in this class
        /// enforces an order in which events may be sent.
        /// </summary>
        public void Modes_step_0()
        {
            Log.Info("Sending event Modes step_0");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_0")));
        }

        public void Modes_step_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes step_0");
                global::Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_0")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_0"));
            }
        }
    }
}
