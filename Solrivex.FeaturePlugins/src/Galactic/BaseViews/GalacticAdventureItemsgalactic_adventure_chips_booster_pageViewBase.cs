/*
 * Wraps a prebuilt scene subtree as a minimal view. The constructor adopts the given root node as
 * a child, and InitializeComponent resolves the amount text node and the chip_type node by name,
 * throwing ViewVerificationException if either is missing. Callers send one of five string events,
 * CHIP_1 to CHIP_5, to the state machine of chip_type. Each event is queued through
 * ContextMarshaller.MarshalAsync, sent through ContextMarshaller.Marshal, or sent directly.
 * Nothing is subscribed, so the class needs no Dispose override.
 */
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// GalacticAdventureItemsgalactic_adventure_chips_booster_pageViewBase
    /// </summary>
    public class GalacticAdventureItemsgalactic_adventure_chips_booster_pageViewBase : Node
    {
        /// <summary>
        /// A static logger shared by all instances and named after the class.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_booster_pageViewBase");

        /// <summary>
        /// Scene root
        /// </summary>
        /// <value>root</value>
        protected Node _root;
        /// <summary>
        /// Amount
        /// </summary>
        /// <value>amount</value>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Chip_type
        /// </summary>
        /// <value>chip_type</value>
        protected Node _chip_type;

        /// <summary>
        /// Scene root
        /// </summary>
        /// <value>root</value>
        public Node SceneRoot
        {
            get
            {
                // The root passed to the constructor.
                return _root;
            }
        }

        /// <summary>
        /// Amount
        /// </summary>
        /// <value>amount</value>
        public BitmapTextNode Amount
        {
            get
            {
                // The amount text node, located from root. Nothing in this class writes to it.
                return _amount;
            }
        }

        /// <summary>
        /// Chip_type
        /// </summary>
        /// <value>chip_type</value>
        public Node Chip_type
        {
            get
            {
                // The node that receives the CHIP events.
                return _chip_type;
            }
        }

        /// <summary>
        /// Base view constructor
        /// </summary>
        /// <param name="root">Scene root node</param>
        public GalacticAdventureItemsgalactic_adventure_chips_booster_pageViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root throws in the base constructor call, before this line.
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            // Root becomes a child before the lookups, so a failed lookup leaves it attached to
            // the aborted wrapper.
            AddChild(root);

            // Fills both fields or throws; construction fails if either node is missing.
            InitializeComponent(root);
        }

        /// <summary>
        /// On scene initialize
        /// </summary>
        /// <remarks>This method called once after constructor</remarks>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Adds only a trace line around the inherited initialization.
            base.OnInitialize();
        }

        /// <summary>
        /// On scene deinitialize handler.
        /// </summary>
        /// <remarks>This method called after scene's <c>Deinitialize()</c> call</remarks>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // Adds only a trace line around the inherited deinitialization.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Checks amount before chip_type, so a scene missing both reports amount.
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
        /// Send chip_type CHIP_3 event
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            // Queues CHIP_3 through MarshalAsync. The lambda reads _chip_type and creates the
            // ParamEvent when it runs.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        /// <summary>
        /// Send chip_type CHIP_3 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            // With marshal true, Marshal is used instead of MarshalAsync. With marshal false, the
            // event is sent directly and not logged.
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
        /// <summary>
        /// Send chip_type CHIP_2 event
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            // Same pattern, with CHIP_2.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        /// <summary>
        /// Send chip_type CHIP_2 event (synchronous)
        /// </summary>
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
        /// <summary>
        /// Send chip_type CHIP_5 event
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            // Same pattern, with CHIP_5.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        /// <summary>
        /// Send chip_type CHIP_5 event (synchronous)
        /// </summary>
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
        /// <summary>
        /// Send chip_type CHIP_4 event
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            // Same pattern, with CHIP_4.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        /// <summary>
        /// Send chip_type CHIP_4 event (synchronous)
        /// </summary>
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
        /// Send chip_type CHIP_1 event
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            // Same pattern, with CHIP_1.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        /// <summary>
        /// Send chip_type CHIP_1 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                // Direct send on the calling thread; any exception from SendEvent reaches the
                // caller.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }
    }
}
