/*
 * Wraps a chip notification scene tree and looks up three named nodes in a chain. It exposes
 * methods that send named events to the state machines of those nodes. The constructor adopts the
 * given root as a child and copies its bounds. It then resolves Modes, a second Modes beneath it,
 * and chip_type beneath that, and throws if any of them is absent, so a finished instance holds
 * all four references. Each event has two forms: one hands the send to
 * ContextMarshaller.MarshalAsync against Game, and a _Sync form uses ContextMarshaller.Marshal or,
 * when asked, calls the state machine directly.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// Subclasses reach the resolved nodes through the protected fields, and the public properties
    /// below return the same references.
    /// </summary>
    public class GalacticAdventureItemsgalactic_adventure_chips_inbox_notificationViewBase : Node
    {
        /// <summary>
        /// These fields are assigned only in InitializeComponent, during construction, so the
        /// getters return the nodes found then.
        /// </summary>
        protected Node _root;
        protected Node _rootModes;
        protected Node _modesModes;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }
        public Node RootModes { get { return _rootModes; } }
        public Node ModesModes { get { return _modesModes; } }
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// One static logger is shared by every instance and named after the class, so trace and
        /// info lines from all instances land under one name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_inbox_notificationViewBase");

        /// <summary>
        /// A null root throws NullReferenceException in the base call before any logging, because
        /// root.Game is read first. AddChild runs before the lookups, so if a lookup throws, the
        /// root is already attached to the discarded instance.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        } 

        /// <summary>
        /// This override only adds a trace line, and the base call keeps Node's own initialization
        /// in place.
        /// </summary>
        protected override void OnInitialize() 
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// This override only adds a trace line before handing off to Node.
        /// </summary>
        protected override void OnDeinitialize() 
        {
            Log.Trace("OnDeinitialize"); 
            base.OnDeinitialize();
        } 

        /// <summary>
        /// The lookups run in a fixed order because each one searches under the node found before
        /// it: Modes under the root, a second Modes under that, and chip_type under the second. The
        /// null check after each step stops the next BfSearch from running on null and turns a
        /// missing node into a ViewVerificationException that names the field. The two nodes named
        /// Modes are told apart only by where each search starts.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            
            _rootModes = _root.BfSearch<Node>("Modes");
            if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
                        
            _modesModes = _rootModes.BfSearch<Node>("Modes");
            if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
                        
            _chip_type = _modesModes.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
 
        }
        
        /// <summary>
        /// Queues the hide event through MarshalAsync and returns. The lambda reads _rootModes when
        /// it runs, not when it is queued.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
        }
        
        /// <summary>
        /// With marshal true (the default), the send is logged and goes through
        /// ContextMarshaller.Marshal. With false, it is sent straight from the calling thread and
        /// nothing is logged.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "hide"));
            }
        }
        
        /// <summary>
        /// Same pattern as RootModes_hide, but with the show event string.
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "show")));
        }
        
        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "show"));
            }
        }
        
        /// <summary>
        /// The empty event goes to the outer Modes node, not to chip_type.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "empty")));
        }
        
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>( "empty"));
            }
        }
        
        /// <summary>
        /// The five chip_type methods differ only in the event string, CHIP_1 to CHIP_5. Each
        /// targets the chip_type node found under the inner Modes.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_3")));
        }
        
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_3"));
            }
        }
        
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_2")));
        }
        
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_2"));
            }
        }
        
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_5")));
        }
        
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_5"));
            }
        }
        
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_4")));
        }
        
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_4"));
            }
        }
        
        /// <summary>
        /// CHIP_1 follows the same queued and _Sync pair as the other chip events.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_1")));
        }
        
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_1"));
            }
        }
        
    }
}
