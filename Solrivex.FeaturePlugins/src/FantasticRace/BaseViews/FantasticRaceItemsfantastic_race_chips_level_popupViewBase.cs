/*
 * Wraps a loaded scene node as a view and resolves two nodes by searching from the root:
 * "chip_type" and an "amount" text node. It sends CHIP_1 to CHIP_5 events to the chip_type state
 * machine. Both searches start at the root, so neither depends on the other, and a missing node
 * aborts construction with ViewVerificationException. Each event has a MarshalAsync form and a
 * Sync form. The Sync form uses ContextMarshaller.Marshal, or, with marshal false, sends directly
 * without logging.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    public class FantasticRaceItemsfantastic_race_chips_level_popupViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_level_popupViewBase>();

        #region Fields

        protected Node _root;
        protected Node _chip_type;
        /// <summary>
        /// Text node found by the name "amount"; this class only exposes it through Amount and
        /// never writes its text.
        /// </summary>
        protected BitmapTextNode _amount;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }

        public Node Chip_type {
            get => _chip_type;
        }

        public BitmapTextNode Amount {
            get => _amount;
        }
        #endregion


        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so root must be non-null. The
        /// wrapper then copies the root's bounds, adds the root as a child, and runs the lookups.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_level_popupViewBase(Node root)
                : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Both lookups search from _root, so their order does not change what is found. _chip_type
        /// is checked first, so if both nodes are missing the exception names _chip_type.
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
        /// Schedules CHIP_3 on the chip_type node through MarshalAsync; _chip_type is read when the
        /// lambda runs.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3", null);
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal true, this logs and uses ContextMarshaller.Marshal; with marshal false it
        /// sends at once with no log entry.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_3", null);
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// The five chip methods differ only in the event string; nothing here checks that the
        /// state machine accepts it.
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
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }
    }
}
