/*
 * Wraps a loaded scene node in a view object and exposes named parts of it, such as the Modes node
 * and its chip_type, chip_type_piggy, blackout and snowflakeHolder children. The constructor adds
 * the given root as a child and resolves each named part once, failing fast with
 * ViewVerificationException if any is missing. Each public event method then sends one fixed
 * string, as a ParamEvent<string>, to the state machine of one resolved node. Every event has two
 * forms: a plain method that goes through ContextMarshaller.MarshalAsync, and a _Sync method that
 * uses ContextMarshaller.Marshal or, when asked, calls SendEvent directly on the caller's thread.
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
    /// A Node subclass that holds the supplied root as a child, so the view and the scene content
    /// it wraps form one subtree sharing the root's Game and ContentManager.
    /// </summary>
    public class GalacticAdventure_panelPackCollectViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The node passed to the constructor; the other fields are searched for below it, and each
        /// is set exactly once in InitializeComponent.
        /// </summary>
        protected Pulse.Scene.Node _root = null;
        /// <summary>
        /// Found under _root by the name "Modes". The four nodes below are searched for under this
        /// node, not under _root, so they must sit inside the Modes subtree.
        /// </summary>
        protected Pulse.Scene.Node _modes = null;
        protected Pulse.Scene.Node _snowflakeHolder = null;
        /// <summary>
        /// This node and _chip_type take the same CHIP_1 to CHIP_5 event names, but each has its
        /// own state machine, so an event sent to one does not reach the other.
        /// </summary>
        protected Pulse.Scene.Node _chip_type_piggy = null;
        protected Pulse.Scene.Node _chip_type = null;
        /// <summary>
        /// After a successful constructor, none of these fields is null, because
        /// InitializeComponent throws on the first name it cannot find.
        /// </summary>
        protected Pulse.Scene.Node _blackout = null;


        /// <summary>
        /// These getters return the fields without a null check; they are only meaningful once the
        /// constructor has returned, which the throw in InitializeComponent ensures.
        /// </summary>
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
        public Pulse.Scene.Node Chip_type_piggy
        {
            get
            {
                return _chip_type_piggy;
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
        /// Static, so all instances share one logger, named by the literal class-name string rather
        /// than by the type.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panelPackCollectViewBase", null);


        /// <summary>
        /// The root must not be null: root.Game and root.ContentManager are read in the base call,
        /// before any of the body runs.
        /// </summary>
        public GalacticAdventure_panelPackCollectViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Copies the root's bounds so that this wrapper reports the same area as the content
            // it holds.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so if a lookup throws, the exception
            // leaves the constructor after the root has already been added as a child.
            AddChild(root);
            InitializeComponent(root);
        }
                
        /// <summary>
        /// Only adds a trace line. The base call must stay, because it carries the Node
        /// initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }
        
        /// <summary>
        /// Mirrors OnInitialize: it traces and then defers to the base Node's deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }
        
        
        /// <summary>
        /// Order matters: _modes is resolved and checked first because every later search starts
        /// from it. A missing name raises ViewVerificationException with that field's name, and no
        /// further lookup runs.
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
            _chip_type_piggy = _modes.BfSearch<Pulse.Scene.Node>("chip_type_piggy");
            if (_chip_type_piggy == null)
                throw new ViewVerificationException("Can not find field _chip_type_piggy");
            _chip_type = _modes.BfSearch<Pulse.Scene.Node>("chip_type");
            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
            _blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
            if (_blackout == null)
                throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Logs first, then queues the send through MarshalAsync with Game as the target. The
        /// lambda reads _modes when the marshaller runs it, not when this method is called.
        /// </summary>
        public void Modes_indicator() 
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }
	
        /// <summary>
        /// The marshal argument defaults to true. In that case the send goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync; false skips the marshaller entirely.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true) 
        {
            // Only this branch writes the Info log line; the direct path below sends without
            // logging.
            if (marshal)
            {
                Log.Info("Sending event Modes indicator");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                // Runs SendEvent on whatever thread calls this method, so the caller must already
                // be in a context where touching the state machine is allowed.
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
        /// The _piggy event names are separate strings from "anim" and "indicator", sent to the
        /// same Modes state machine; the string alone selects which event it receives.
        /// </summary>
        public void Modes_anim_piggy() 
        {
            Log.Info("Sending event Modes anim_piggy");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
        }
	
        public void Modes_anim_piggy_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim_piggy");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_anim_piggy, with the event name "indicator_piggy".
        /// </summary>
        public void Modes_indicator_piggy() 
        {
            Log.Info("Sending event Modes indicator_piggy");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
        }
	
        public void Modes_indicator_piggy_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes indicator_piggy");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
            }
        }

        /// <summary>
        /// Sends "empty" to Modes. Like all the event methods, it does not check or return the
        /// state machine's current state.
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
        /// The event methods for _chip_type_piggy are not in numeric order, CHIP_3, CHIP_2, CHIP_5,
        /// CHIP_4, CHIP_1; each differs only in the string it sends.
        /// </summary>
        public void chip_type_piggy_CHIP_3() 
        {
            Log.Info("Sending event chip_type_piggy CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
	
        public void chip_type_piggy_CHIP_3_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type_piggy CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        public void chip_type_piggy_CHIP_2() 
        {
            Log.Info("Sending event chip_type_piggy CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
	
        public void chip_type_piggy_CHIP_2_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type_piggy CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        public void chip_type_piggy_CHIP_5() 
        {
            Log.Info("Sending event chip_type_piggy CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
	
        public void chip_type_piggy_CHIP_5_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type_piggy CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        public void chip_type_piggy_CHIP_4() 
        {
            Log.Info("Sending event chip_type_piggy CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
	
        public void chip_type_piggy_CHIP_4_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type_piggy CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Last of the five CHIP events for _chip_type_piggy; the next group sends the same five
        /// strings to _chip_type instead.
        /// </summary>
        public void chip_type_piggy_CHIP_1() 
        {
            Log.Info("Sending event chip_type_piggy CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
	
        public void chip_type_piggy_CHIP_1_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type_piggy CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// Targets _chip_type, a sibling of _chip_type_piggy found under Modes by the name
        /// "chip_type".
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
        /// Sends "CHIP_1" to _chip_type; calling chip_type_piggy_CHIP_1 instead would change only
        /// the piggy node.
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
        /// The node and the event share the word blackout. "blackout_on" goes to the state machine
        /// of the node found as "blackout" under Modes.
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
        /// Counterpart to blackout_blackout_on, sending "blackout_off" to the same node through
        /// MarshalAsync.
        /// </summary>
        public void blackout_blackout_off() 
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }
	
        /// <summary>
        /// With marshal true, the send goes through Marshal and is logged; with false, it is sent
        /// directly and nothing is logged.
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
