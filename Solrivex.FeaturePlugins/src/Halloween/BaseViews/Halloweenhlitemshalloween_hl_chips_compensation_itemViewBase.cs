/*
 * Wraps an existing scene subtree as a Node and exposes two named descendants: an amount text node
 * and a chip_type node. The constructor attaches the given root as a child, copies its bounds and
 * resolves both descendants, throwing ViewVerificationException if either is missing, so the rest
 * of the class can use them without null checks. Ten public methods send one of five string
 * events, CHIP_1 to CHIP_5, to the chip_type node's state machine. Each event has a plain method
 * that goes through ContextMarshaller.MarshalAsync and a _Sync method that uses
 * ContextMarshaller.Marshal or, on request, skips the marshaller.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_compensation_itemViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance, and its name is a fixed string, so
        /// subclasses log under this same name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_compensation_itemViewBase");

        /// <summary>
        /// Set once in InitializeComponent to the constructor's root and not reassigned anywhere in
        /// this class; SceneRoot returns it.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Found under root by the name "amount"; it is non-null once construction finishes,
        /// because a failed lookup throws.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Every chip event below is sent to this node's state machine, and each lambda reads the
        /// field when it runs, not when it is created.
        /// </summary>
        protected Node _chip_type;

        
        public Node SceneRoot
        {
            get { return _root; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }
		public Node Chip_type
        {
            get { return _chip_type; }
        }

        /// <summary>
        /// A null root throws NullReferenceException while root.Game is evaluated for the base
        /// call, before any logging.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_compensation_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The root's bounds are copied once here; this code copies no later changes to
            // root.BoundingRect.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups, so a lookup failure throws out of the
            // constructor after the attach has already happened.
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace entry; all setup work is left to the base Node.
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
        /// Both names must exist under root, or construction fails with ViewVerificationException
        /// before any event method can be called.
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
        /// Logs, then passes a lambda to ContextMarshaller.MarshalAsync with this node's Game; the
        /// CHIP_3 event object is built only when the lambda runs.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With false, it skips the marshaller and writes no log entry.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else {
                // SendEvent is called on the calling thread before this method returns.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }
        /// <summary>
        /// The same shape as the CHIP_3 pair; only the event string differs.
        /// </summary>
        public void chip_type_CHIP_2() {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }
        public void chip_type_CHIP_5() {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }
        public void chip_type_CHIP_4() {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }
        /// <summary>
        /// The pairs appear in the order 3, 2, 5, 4, 1, and that order has no effect on behavior.
        /// </summary>
        public void chip_type_CHIP_1() {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

    }
}
