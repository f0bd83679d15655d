/*
 * Turns a scene subtree into a Node that holds it as a child and gives typed access to its amount
 * text node and its chip_type node. During construction the root's bounds are copied, the root is
 * attached and both names are searched for under it; if either is missing,
 * ViewVerificationException is thrown, so both fields are usable afterwards. Five pairs of public
 * methods each send one string event, CHIP_1 to CHIP_5, into the chip_type state machine. The
 * plain method of each pair goes through ContextMarshaller.MarshalAsync, and the _Sync method goes
 * through ContextMarshaller.Marshal or, if asked, skips the marshaller.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_hot_reelsViewBase : Node
    {
        /// <summary>
        /// Shared static logger with a hard-coded name, so subclasses log under this class's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_hot_reelsViewBase");

        /// <summary>
        /// The subtree given to the constructor, which is also this node's child; returned by
        /// SceneRoot.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Resolved by the name "amount"; it is never null after a successful construction.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// The node whose state machine receives every CHIP_n event sent below.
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
        /// A null root throws NullReferenceException on root.Game, before the base constructor
        /// runs.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_hot_reelsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds once; this code does not track later changes.
            BoundingRect = root.BoundingRect;
            // root becomes a child here, before InitializeComponent, so a failed lookup still
            // leaves it attached when the exception leaves the constructor.
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace entry, then runs the base initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Trace-only teardown that defers to the base.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Checks both required names in turn and stops at the first one that is missing, with an
        /// exception naming that field.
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
        /// The lambda reads _chip_type when it runs under MarshalAsync, not when this method is
        /// called.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// true, the default, sends through ContextMarshaller.Marshal with a log entry; false calls
        /// SendEvent directly without logging.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, ()  => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else {
                // Unmarshalled path: SendEvent runs on the caller's thread before this method
                // returns.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }
        /// <summary>
        /// The same shape as the CHIP_3 pair, differing only in the event string.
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
        /// The final pair, for the event string "CHIP_1".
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
                // Same direct path as in the other _Sync methods: no marshaller and no log entry.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

    }
}
