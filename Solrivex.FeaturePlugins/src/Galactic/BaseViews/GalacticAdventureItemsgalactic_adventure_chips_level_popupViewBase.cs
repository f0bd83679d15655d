/*
 * Wraps a chip level popup scene tree and finds a chip_type node and an amount text node directly
 * under the given root. It exposes paired methods that send the CHIP_1 to CHIP_5 events to the
 * state machine of chip_type. The constructor attaches the root as a child, copies its bounds and
 * resolves both nodes, and throws ViewVerificationException if either is missing. Each event can
 * be queued through ContextMarshaller.MarshalAsync or, in its _Sync form, sent through
 * ContextMarshaller.Marshal or by a direct call.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_level_popupViewBase : Node
    {
        protected Node _root;
        protected Node _chip_type;
        /// <summary>
        /// The Amount property exposes this node to callers, and nothing in this class writes to
        /// it.
        /// </summary>
        protected BitmapTextNode _amount;

        public Node SceneRoot { get { return _root; } }
        public Node Chip_type { get { return _chip_type; } }
        public BitmapTextNode Amount { get { return _amount; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_level_popupViewBase");

        /// <summary>
        /// root must be non-null, since its Game and ContentManager feed the base constructor. The
        /// root is added as a child before the lookups, so a failed lookup leaves it attached to
        /// the discarded instance.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Unlike the notification view, both lookups start from the root, so neither depends on
        /// the other. Each null check turns a missing node into an exception that names the field.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
                        
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
 
        }
        
        /// <summary>
        /// Queues the CHIP_3 event, and the lambda reads _chip_type when it runs.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_3")));
        }
        
        /// <summary>
        /// With marshal true (the default), the send is logged and calls ContextMarshaller.Marshal.
        /// With false, it is sent directly on the calling thread without the log line.
        /// </summary>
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
        
        /// <summary>
        /// Only the event string differs among the five chip methods.
        /// </summary>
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
        /// CHIP_1 uses the same two forms. A further chip type would need another such pair with
        /// its own event string.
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
