/*
 * Wraps a loaded scene subtree as a Pulse.Scene.Node child and exposes methods that send string
 * events to the state machine of the node found under it as "Modes". Construction fixes the wiring
 * in order: take the root's bounds, attach the root, then locate "Modes" or throw
 * ViewVerificationException. After that, each event name has an asynchronous sender that goes
 * through ContextMarshaller.MarshalAsync. It also has a _Sync sender that either goes through
 * ContextMarshaller.Marshal or, when marshal is false, calls the state machine immediately on the
 * current thread.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    public class FarmHLCropsCrop_yellow_melonViewBase : Pulse.Scene.Node
    {

        /// <summary>
        /// Static, so the single logger named after this class serves every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLCropsCrop_yellow_melonViewBase));
        
        protected Node _root;
        /// <summary>
        /// Found by InitializeComponent. Exposed read-only through Modes, but protected, so derived
        /// views can replace it before events are sent.
        /// </summary>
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
        /// Dereferences root for Game and ContentManager before anything else, so root must not be
        /// null. If the "Modes" lookup throws, the root is already a child of the half-built node.
        /// </summary>
        public FarmHLCropsCrop_yellow_melonViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace($"Constructor");
            
            BoundingRect = root.BoundingRect;
            
            // Attaching before the lookup means the search runs on a subtree already parented
            // under this view.
            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace($"OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace($"OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// BfSearch&lt;Node&gt;("Modes") must find a node, otherwise ViewVerificationException ends
        /// construction. This is why no event method tests _modes for null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }
        
        /// <summary>
        /// Fire-and-forget form: it logs, queues the send through MarshalAsync against Game, and
        /// returns nothing to the caller.
        /// </summary>
        public void Modes_step_1()
        {
            Log.Info($"Sending event Modes step_1");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }

        /// <summary>
        /// The default marshal=true logs and routes through ContextMarshaller.Marshal. Passing
        /// false bypasses both the marshaller and the log and calls SendEvent right away on the
        /// current thread.
        /// </summary>
        public void Modes_step_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_1");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        
        public void Modes_step_3()
        {
            Log.Info($"Sending event Modes step_3");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
        }

        public void Modes_step_3_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_3");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
        }
        
        public void Modes_step_2()
        {
            Log.Info($"Sending event Modes step_2");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
        }

        public void Modes_step_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_2");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        
        public void Modes_step_5()
        {
            Log.Info($"Sending event Modes step_5");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
        }

        public void Modes_step_5_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_5");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
            }
        }
        
        /// <summary>
        /// The name "step_3_4" is sent verbatim as one event. Whether the state machine reacts to
        /// it is decided there, not here.
        /// </summary>
        public void Modes_step_3_4()
        {
            Log.Info($"Sending event Modes step_3_4");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
        }

        public void Modes_step_3_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_3_4");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            }
        }
        
        public void Modes_step_0_1()
        {
            Log.Info($"Sending event Modes step_0_1");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
        }

        public void Modes_step_0_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_0_1");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            }
        }
        
        /// <summary>
        /// Every sender builds its own ParamEvent&lt;string&gt;, so no event object is shared
        /// between calls.
        /// </summary>
        public void Modes_step_2_3()
        {
            Log.Info($"Sending event Modes step_2_3");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
        }

        public void Modes_step_2_3_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_2_3");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            }
        }
        
        public void Modes_step_4_5()
        {
            Log.Info($"Sending event Modes step_4_5");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
        }

        public void Modes_step_4_5_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_4_5");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            }
        }
        
        public void Modes_step_1_2()
        {
            Log.Info($"Sending event Modes step_1_2");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
        }

        /// <summary>
        /// Identical branching to the other _Sync methods. Only the literal "step_1_2"
        /// distinguishes it.
        /// </summary>
        public void Modes_step_1_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_1_2");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            }
        }
        
        public void Modes_step_4()
        {
            Log.Info($"Sending event Modes step_4");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
        }

        public void Modes_step_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_4");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            }
        }
        
        public void Modes_step_0()
        {
            Log.Info($"Sending event Modes step_0");
            ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }

        /// <summary>
        /// The lambda reads _modes when Marshal runs it, so a subclass that reassigns _modes
        /// earlier changes the target.
        /// </summary>
        public void Modes_step_0_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info($"Sending event Modes step_0");
                ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
    }
}
