/*
 * Wraps a chip piggy scene tree and resolves an amount text node and a chip_type node directly
 * under the root. It exposes paired methods that send the CHIP_1 to CHIP_5 events to the state
 * machine of chip_type. The constructor attaches the root, copies its bounds and throws
 * ViewVerificationException if either node is missing. Each event is either queued through
 * ContextMarshaller.MarshalAsync or, in its _Sync form, sent through ContextMarshaller.Marshal or
 * directly.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_piggyViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Only callers through Amount can set the text, because this class never writes to it.
        /// </summary>
        protected BitmapTextNode _amount;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggyViewBase");

        /// <summary>
        /// A null root fails in the base call, because root.Game is read first. The root is
        /// attached before InitializeComponent, so a lookup failure happens after AddChild.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_piggyViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// amount is searched before chip_type, so a tree missing both nodes reports only _amount.
        /// Both searches start at the root, so neither depends on the other.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
                        
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
 
        }
        
        /// <summary>
        /// Queues CHIP_3, and _chip_type is read when the lambda runs.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>( "CHIP_3")));
        }
        
        /// <summary>
        /// With marshal true (the default), the send is logged and goes through
        /// ContextMarshaller.Marshal. With false, it is sent straight from the caller with no log
        /// line.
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
        /// Identical to the CHIP_3 pair apart from the event string.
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
        /// CHIP_1 completes the set of five chip events. Each differs only in the string sent.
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
