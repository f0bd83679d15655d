/*
 * Wraps a scene node as a view over an "amount" text node and a "chip_type" node, whose state
 * machine receives the string events CHIP_1 to CHIP_5. The constructor copies the root's bounds,
 * attaches the root as a child, and then InitializeComponent looks up both children by name,
 * throwing ViewVerificationException if either is missing. Each chip event has two entry points.
 * The plain method logs and queues the send through ContextMarshaller.MarshalAsync. The _Sync
 * method logs and passes the send to ContextMarshaller.Marshal, or sends it directly without
 * logging when marshal is false. All event methods rely on _chip_type having been set during
 * construction.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    /// <summary>
    /// Same lookups as the level popup, "amount" and "chip_type" under root, but searched in the
    /// opposite order. The order only affects which missing node is reported first.
    /// </summary>
    public class FantasticRaceItemsfantastic_race_chips_piggyViewBase : Node {
        /// <summary>
        /// The logger is static and shared by all instances: Trace lines mark the constructor and
        /// lifecycle calls, and Info lines mark each event sent.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_piggyViewBase>();

        #region Fields

        /// <summary>
        /// Set to the constructor argument in InitializeComponent; the same node is also this
        /// view's child.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Non-null after construction, because a failed lookup throws; this class never writes to
        /// it, so callers set its text through Amount.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Target of every CHIP_n event; the lambdas read this field when they run, not when they
        /// are queued.
        /// </summary>
        protected Node _chip_type;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }

        public BitmapTextNode Amount {
            get => _amount;
        }

        public Node Chip_type {
            get => _chip_type;
        }
        #endregion


        /// <summary>
        /// If either named child is missing, construction throws before the view can be used.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_piggyViewBase(Node root)
                : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor", null);

            // The view's bounds are taken from root here only; nothing in this class updates them
            // later.
            BoundingRect = root.BoundingRect;
            // root.Game and root.ContentManager are read in the base constructor call, so a null
            // root fails before this line is reached.
            AddChild(root);

            // Lookups run after root is attached; if one throws, the exception leaves the
            // constructor and no instance is returned.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            // Both lifecycle overrides only add a trace line before calling the base behavior.
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Stores root, then resolves amount and then chip_type; the first missing node is the one
        /// named in the exception message.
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
        /// Async chip events return at once. Read chip_type state only after the marshalled work
        /// has run.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3", null);
            // The ParamEvent is created inside the lambda, so it is built when the queued work
            // runs, not at call time.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// Passing false runs the send inline without logging and is meant only for code already on
        /// the game's context.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            // marshal defaults to true, so a call with no argument goes through
            // ContextMarshaller.Marshal.
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_3", null);
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// CHIP_2, CHIP_5, CHIP_4 and CHIP_1 follow the same async and _Sync pattern as CHIP_3 and
        /// differ only in the event string.
        /// </summary>
        public void chip_type_CHIP_2() {
            Log.Info("Sending event chip_type CHIP_2", null);
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_2", null);
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Each event string is written out three times per method pair, so renaming an event in
        /// the scene means changing all three.
        /// </summary>
        public void chip_type_CHIP_5() {
            Log.Info("Sending event chip_type CHIP_5", null);
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_5", null);
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        public void chip_type_CHIP_4() {
            Log.Info("Sending event chip_type CHIP_4", null);
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_4", null);
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        public void chip_type_CHIP_1() {
            Log.Info("Sending event chip_type CHIP_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_1", null);
                // The log line comes before the Marshal call, so it is written even if the
                // marshalled send then fails.
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }
    }
}
