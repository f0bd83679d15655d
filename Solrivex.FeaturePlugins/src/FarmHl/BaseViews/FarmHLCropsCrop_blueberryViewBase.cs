/*
 * Gives code a typed handle on a loaded scene whose "Modes" node has a state machine, and sends
 * that machine named events. Construction attaches the passed root as a child, mirrors its bounds
 * and then finds "Modes", failing with an exception if it is missing. After that, eleven pairs of
 * methods send one fixed string each, either through ContextMarshaller or, in the Sync form with
 * marshal false, directly. Apart from the two node references set at construction, the class keeps
 * no state of its own.
 */
using Pulse.Scene;

using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    public class FarmHLCropsCrop_blueberryViewBase : global::Pulse.Scene.Node
    {
        /// <summary>
        /// A single logger shared by all instances, whose name follows the class name through
        /// nameof.
        /// </summary>
        private static readonly global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLCropsCrop_blueberryViewBase));

        /// <summary>
        /// Holds the root that was passed in and attached as this node's only added child;
        /// subclasses read it directly.
        /// </summary>
        protected global::Pulse.Scene.Node _root;
        /// <summary>
        /// Holds the node named "Modes"; it is never null once construction has finished, because
        /// InitializeComponent throws otherwise.
        /// </summary>
        protected global::Pulse.Scene.Node _modes;

        /// <summary>
        /// These properties expose the two fields for reading only.
        /// </summary>
        public global::Pulse.Scene.Node SceneRoot => _root;
        public global::Pulse.Scene.Node Modes => _modes;


        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so passing null throws before any
        /// logging. Attaching root comes before the lookup, so when the lookup throws, root is
        /// already a child of the node being built.
        /// </summary>
        public FarmHLCropsCrop_blueberryViewBase(global::Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the wrapped node's bounds once, at construction; they are not kept
            // in sync afterwards.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            InitializeComponent(root);
        }



        /// <summary>
        /// This override logs and then defers to Node; dropping the base call would skip Node's own
        /// initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// This override logs and then defers to Node for deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookup starts from the root argument. A null result raises
        /// ViewVerificationException, which aborts construction.
        /// </summary>
        private void InitializeComponent(global::Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<global::Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
        }

        /// <summary>
        /// The log line is written when this method is called, before the event is sent. The lambda
        /// captures this, so it uses the _modes value and creates the ParamEvent at the time the
        /// marshaller runs it.
        /// </summary>
        public void Modes_step_1()
        {
            Log.Info("Sending event Modes step_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1")));
        }

        /// <summary>
        /// Passing false skips both the log line and the marshaller, which suits callers already on
        /// the right context. Passing true or nothing logs and uses Marshal.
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
                // This direct send runs on the caller's thread, with no logging.
                _modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_1"));
            }
        }

        /// <summary>
        /// The event that is sent is fixed by the string literal; the method name has no effect on
        /// it.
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
        /// "step_3_4" is a distinct string; this class never splits it into "step_3" and "step_4".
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
        /// A new ParamEvent is created on every call; no event object is reused between sends.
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

        /// <summary>
        /// Every Async and Sync pair in this class has the same shape, so a change to the sending
        /// logic must be repeated in all twenty-two methods.
        /// </summary>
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
        /// The declaration order of these methods does not match the step numbers and sets no rule
        /// for the order of calls.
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
