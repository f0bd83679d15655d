/*
 * Wraps an already built scene node as a view. The constructor attaches that node as a child,
 * copies its bounding rectangle and finds a descendant named "Modes", whose state machine the rest
 * of the class drives. Every other public method is one of a pair that sends a fixed string event,
 * such as "step_2" or "step_4_5", to that state machine. The plain form hands the send to
 * ContextMarshaller.MarshalAsync. The _Sync form uses ContextMarshaller.Marshal, or sends directly
 * when asked. The lookup runs in the constructor and throws if it fails, so every constructed
 * instance holds a non-null Modes node for the senders.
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
    /// Public and not sealed, with protected node fields, so a derived view can reach the wrapped
    /// root and the Modes node directly.
    /// </summary>
    public class FarmHLCropsCrop_pomegranateViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor, stored by InitializeComponent and exposed read-only
        /// through SceneRoot.
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;

        /// <summary>
        /// Found under _root by the name "Modes". Every sender dereferences it without a null
        /// check, because the constructor throws before returning if it is missing.
        /// </summary>
        protected Node _modes;
        public Node Modes => _modes;



        /// <summary>
        /// One logger shared by all instances and named after this class. The constructor and
        /// lifecycle hooks log at Trace, and marshalled event sends log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLCropsCrop_pomegranateViewBase));

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, so the wrapper shares
        /// the game and content context of the node it wraps.
        /// </summary>
        public FarmHLCropsCrop_pomegranateViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the wrapped node's bounds, so it reports the same area as the
            // content it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs last, after the root is attached. If no "Modes" node is found,
            // ViewVerificationException propagates out of the constructor and no instance is
            // produced.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace entry; the actual initialization is left to the base Node.
        /// </summary>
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
        /// Stores the root and resolves the named node once, so the senders below never search the
        /// tree again.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

        }

        /// <summary>
        /// Hands the "step_1" send to ContextMarshaller.MarshalAsync on Game and does nothing with
        /// its result, so this caller gets no completion or error signal. The lambda reads _modes
        /// when it runs, not when it is queued.
        /// </summary>
        public void Modes_step_1()
        {
            Log.Info("Sending event Modes step_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
        }


        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal on Game.
        /// With false, it calls the state machine directly on the calling thread and writes no log
        /// line, so the caller must already be in a context where touching the scene is allowed.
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
        /// Same pattern as step_1; only the event string differs across these senders.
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
        /// Logs first, then queues; the Info entry therefore shows that the send was requested, not
        /// that it was handled.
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
        /// Compound names such as "step_3_4" are sent as a single string. The state machine, not
        /// this class, decides which state accepts it.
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
        /// Passing false skips both the marshaller and the log, which matters when this is called
        /// from code already running inside a marshalled callback.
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
        /// Like every plain sender, this never blocks on the state machine. Two plain calls made in
        /// a row, for example step_0 then step_0_1, reach the state machine only as the marshaller
        /// runs them.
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
