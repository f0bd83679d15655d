namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Base class for the view FarmHLCropsCrop_orangeView.
    /// </summary>
    public class FarmHLCropsCrop_orangeViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node Modes => _modes;

        /// <summary>
        /// root must be non-null, because the base call reads its Game and ContentManager before
        /// any line here runs.
        /// </summary>
        public FarmHLCropsCrop_orangeViewBase(Pulse.Scene.Node root):base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied before root becomes a child, so this view reports the same
            // area as the scene it wraps.
            BoundingRect = root.BoundingRect;
            // root is attached before the lookup below. If "Modes" is missing, the exception
            // leaves root already added to this node.
            AddChild(root);
            // InitializeComponent runs last, so the constructor throws instead of returning a view
            // without _modes.
            InitializeComponent(root);
        }

        /// <inheritdoc />
        protected override void OnInitialize()
        {
            // This only logs and defers to the base. Subclasses that override it should still call
            // it.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // This only logs and defers to the base.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The search is breadth-first, so the "Modes" node closest to root is used when several
        /// share that name. After this returns, _modes is never null.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

        }

        // METHODS

        /// <summary>
        /// sends a step_1 event to the state machine of _modes
        /// </summary>
        public void Modes_step_1()
        {
            // This only queues the send through ContextMarshaller and does not wait for it. _modes
            // is read when the queued call runs.
            Log.Info("Sending event Modes step_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
        }

        /// <summary>
        /// sends a step_1 event to the state machine of _modes
        /// </summary>
        public void Modes_step_1_Sync(bool marshal = true)
        {
            // Leave marshal true unless the caller is already on the game context. The
            // unmarshalled path sends on the calling thread.
            if(marshal)
            {
                Log.Info("Sending event Modes step_1");
                // Marshal is used here instead of MarshalAsync, so this overload is the blocking
                // counterpart of Modes_step_1.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
            }
            else
            {
                // This path writes no log entry. It calls the state machine directly on the
                // current thread.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1"));
            }
        }

        /// <summary>
        /// sends a step_3 event to the state machine of _modes
        /// </summary>
        public void Modes_step_3()
        {
            // "step_3" must match the event name the state machine of _modes expects.
            Log.Info("Sending event Modes step_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
        }

        /// <summary>
        /// sends a step_3 event to the state machine of _modes
        /// </summary>
        public void Modes_step_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3"));
            }
        }

        /// <summary>
        /// sends a step_2 event to the state machine of _modes
        /// </summary>
        public void Modes_step_2()
        {
            Log.Info("Sending event Modes step_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
        }

        /// <summary>
        /// sends a step_2 event to the state machine of _modes
        /// </summary>
        public void Modes_step_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2"));
            }
        }

        /// <summary>
        /// sends a step_5 event to the state machine of _modes
        /// </summary>
        public void Modes_step_5()
        {
            // "step_5" is sent as a string, so a rename in the scene's state machine needs the
            // same rename here.
            Log.Info("Sending event Modes step_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5")));
        }

        /// <summary>
        /// sends a step_5 event to the state machine of _modes
        /// </summary>
        public void Modes_step_5_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5"));
            }
        }

        /// <summary>
        /// sends a step_3_4 event to the state machine of _modes
        /// </summary>
        public void Modes_step_3_4()
        {
            // "step_3_4" is a separate event from "step_3" and "step_4". The state machine decides
            // what each one does.
            Log.Info("Sending event Modes step_3_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_4")));
        }

        /// <summary>
        /// sends a step_3_4 event to the state machine of _modes
        /// </summary>
        public void Modes_step_3_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_3_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_4"));
            }
        }

        /// <summary>
        /// sends a step_0_1 event to the state machine of _modes
        /// </summary>
        public void Modes_step_0_1()
        {
            // "step_0_1" is its own event name and is not split into "step_0" followed by
            // "step_1".
            Log.Info("Sending event Modes step_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1")));
        }

        /// <summary>
        /// sends a step_0_1 event to the state machine of _modes
        /// </summary>
        public void Modes_step_0_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1"));
            }
        }

        /// <summary>
        /// sends a step_2_3 event to the state machine of _modes
        /// </summary>
        public void Modes_step_2_3()
        {
            // "step_2_3" is sent as one event, like the other paired names.
            Log.Info("Sending event Modes step_2_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3")));
        }

        /// <summary>
        /// sends a step_2_3 event to the state machine of _modes
        /// </summary>
        public void Modes_step_2_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_2_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3"));
            }
        }

        /// <summary>
        /// sends a step_4_5 event to the state machine of _modes
        /// </summary>
        public void Modes_step_4_5()
        {
            // "step_4_5" is sent as one event and queued without waiting.
            Log.Info("Sending event Modes step_4_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4_5")));
        }

        /// <summary>
        /// sends a step_4_5 event to the state machine of _modes
        /// </summary>
        public void Modes_step_4_5_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_4_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4_5")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4_5"));
            }
        }

        /// <summary>
        /// sends a step_1_2 event to the state machine of _modes
        /// </summary>
        public void Modes_step_1_2()
        {
            // "step_1_2" is sent as one event and queued without waiting.
            Log.Info("Sending event Modes step_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2")));
        }

        /// <summary>
        /// sends a step_1_2 event to the state machine of _modes
        /// </summary>
        public void Modes_step_1_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2"));
            }
        }

        /// <summary>
        /// sends a step_4 event to the state machine of _modes
        /// </summary>
        public void Modes_step_4()
        {
            Log.Info("Sending event Modes step_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
        }

        /// <summary>
        /// sends a step_4 event to the state machine of _modes
        /// </summary>
        public void Modes_step_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4"));
            }
        }

        /// <summary>
        /// sends a step_0 event to the state machine of _modes
        /// </summary>
        public void Modes_step_0()
        {
            // "step_0" is queued like the others. The order of queued sends follows the order of
            // calls only as far as ContextMarshaller keeps it.
            Log.Info("Sending event Modes step_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
        }

        /// <summary>
        /// sends a step_0 event to the state machine of _modes
        /// </summary>
        public void Modes_step_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes step_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0"));
            }
        }

        // Logger
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_orangeViewBase");
    }
}
