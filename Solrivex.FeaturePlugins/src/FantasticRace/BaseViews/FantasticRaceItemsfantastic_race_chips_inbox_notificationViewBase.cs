/*
 * Wraps a loaded scene node as a view, finds three nested nodes under it by name, and drives their
 * state machines with fixed string events. The constructor makes the given root its child, copies
 * its bounds, and resolves the nodes as a chain: "Modes" under the root, a second "Modes" under
 * the first, then "chip_type" under the second. Each event has two forms. One hands the send to
 * ContextMarshaller.MarshalAsync. The other hands it to ContextMarshaller.Marshal, or, when
 * marshal is false, sends it straight away in the caller's context.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    /// <summary>
    /// The fields are protected so subclasses can reach the resolved nodes, and each one is
    /// non-null once the constructor returns.
    /// </summary>
    public class FantasticRaceItemsfantastic_race_chips_inbox_notificationViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_inbox_notificationViewBase>();

        #region Fields

        /// <summary>
        /// The scene node passed to the constructor, which is also added as this node's child.
        /// </summary>
        protected Node _root;
        protected Node _rootModes;
        /// <summary>
        /// The inner "Modes" node, found by searching from _rootModes rather than from the root;
        /// chip_type is looked up only below it.
        /// </summary>
        protected Node _modesModes;
        protected Node _chip_type;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }

        public Node RootModes {
            get => _rootModes;
        }

        public Node ModesModes {
            get => _modesModes;
        }

        public Node Chip_type {
            get => _chip_type;
        }
        #endregion


        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root throws before
        /// anything is logged.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_inbox_notificationViewBase(Node root)
                : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor", null);

            // The wrapper reports the same bounds as the root it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This runs after AddChild, so the lookups happen with the root already parented; a
            // failed lookup throws out of the constructor and no instance is returned.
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
        /// Each lookup starts from the node found in the step before, so the steps cannot be
        /// reordered. If "Modes" is missing at either level, or "chip_type" is missing under the
        /// inner one, a ViewVerificationException names the field that failed and the later lookups
        /// do not run.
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
        /// Queues the "hide" event for the outer Modes node through MarshalAsync with Game; the
        /// lambda reads _rootModes when it runs, not when it is queued.
        /// </summary>
        public void RootModes_hide() {
            Log.Info("Sending event RootModes hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, this logs and runs the send through ContextMarshaller.Marshal. With
        /// marshal false it skips both the log and the marshaller and sends in the caller's
        /// context.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event RootModes hide", null);
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show() {
            Log.Info("Sending event RootModes show", null);
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void RootModes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event RootModes show", null);
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "empty" follows the same pattern as hide and show; all three go to the outer Modes node,
        /// not the inner one.
        /// </summary>
        public void RootModes_empty() {
            Log.Info("Sending event RootModes empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event RootModes empty", null);
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The CHIP_1 to CHIP_5 methods differ only in the event string sent to the innermost
        /// node's state machine; nothing here checks that the state machine accepts it.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3", null);
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_3", null);
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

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
