/*
 * Same view wrapper as the non-vertical pack collect view, over a scene whose Modes node has
 * snowflakeHolder, chip_type and blackout but no chip_type_piggy. The constructor attaches the
 * given root and resolves those four nodes, throwing ViewVerificationException on the first
 * missing name. Public methods send fixed string events, each in a marshalled form and a _Sync
 * form that can bypass the marshaller. It has no piggy events, so only indicator, anim, empty,
 * CHIP_1 to CHIP_5 and blackout_on and blackout_off are reachable.
 */
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse;


namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// Holds the supplied root as its own child, built from the root's Game and ContentManager.
    /// </summary>
    public class GalacticAdventure_panelPackCollect_verticalViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root = null;
        /// <summary>
        /// Resolved under _root by the name "Modes"; the three fields after it are searched for
        /// under this node.
        /// </summary>
        protected Pulse.Scene.Node _modes = null;
        protected Pulse.Scene.Node _snowflakeHolder = null;
        /// <summary>
        /// Only one chip node exists here, so the CHIP_1 to CHIP_5 events all reach this node's
        /// state machine.
        /// </summary>
        protected Pulse.Scene.Node _chip_type = null;
        protected Pulse.Scene.Node _blackout = null;


        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }
        public Pulse.Scene.Node SnowflakeHolder
        {
            get
            {
                return _snowflakeHolder;
            }
        }
        public Pulse.Scene.Node Chip_type
        {
            get
            {
                return _chip_type;
            }
        }
        public Pulse.Scene.Node Blackout
        {
            get
            {
                return _blackout;
            }
        }


        /// <summary>
        /// A static logger shared by all instances of this class, named by a literal string.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panelPackCollect_verticalViewBase", null);


        /// <summary>
        /// A null root fails in the base-constructor call, before anything is logged or attached.
        /// </summary>
        public GalacticAdventure_panelPackCollect_verticalViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Bounds are copied before AddChild, so the wrapper already matches the root's area
            // when the root is attached.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // If this throws, the root has already been added as a child of this partly built
            // object.
            InitializeComponent(root);
        }
                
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
        /// _modes must be found before the other three, because their searches run from it. Each
        /// null result stops the method with an exception that names the field, so a later field is
        /// never left half-resolved without an error.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Pulse.Scene.Node>("snowflakeHolder");
            if (_snowflakeHolder == null)
                throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _chip_type = _modes.BfSearch<Pulse.Scene.Node>("chip_type");
            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
            _blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
            if (_blackout == null)
                throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Logs, then hands the send to ContextMarshaller.MarshalAsync for Game. The lambda reads
        /// _modes at the moment it runs.
        /// </summary>
        public void Modes_indicator() 
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }
	
        /// <summary>
        /// The default marshal = true goes through Marshal with a log line. marshal = false calls
        /// SendEvent directly on the calling thread, without logging.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes indicator");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }

        public void Modes_anim() 
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
	
        public void Modes_anim_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Sends "empty" to Modes. The vertical layout has no indicator_piggy or anim_piggy
        /// counterparts.
        /// </summary>
        public void Modes_empty() 
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
	
        public void Modes_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The five CHIP methods differ only in the string they send: "CHIP_3" here, then 2, 5, 4
        /// and 1 in that order.
        /// </summary>
        public void chip_type_CHIP_3() 
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
	
        public void chip_type_CHIP_3_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        public void chip_type_CHIP_2() 
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
	
        public void chip_type_CHIP_2_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        public void chip_type_CHIP_5() 
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
	
        public void chip_type_CHIP_5_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        public void chip_type_CHIP_4() 
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
	
        public void chip_type_CHIP_4_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Last CHIP event. Like the others, it sends to _chip_type, which InitializeComponent
        /// guarantees is non-null.
        /// </summary>
        public void chip_type_CHIP_1() 
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
	
        public void chip_type_CHIP_1_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// Sends "blackout_on" to the node found as "blackout" under Modes, using the async
        /// marshaller.
        /// </summary>
        public void blackout_blackout_on() 
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }
	
        public void blackout_blackout_on_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_off", the counterpart to blackout_on, to the same blackout state
        /// machine.
        /// </summary>
        public void blackout_blackout_off() 
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }
	
        /// <summary>
        /// Only the marshalled branch logs, so calls made with marshal = false leave no Info trace.
        /// </summary>
        public void blackout_blackout_off_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

    }
}
