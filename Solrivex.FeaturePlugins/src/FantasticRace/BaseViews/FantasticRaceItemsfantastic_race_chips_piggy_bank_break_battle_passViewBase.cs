/*
 * Wraps a scene node as a view over one "itemTextStates" node and sends it the string events
 * hide_anim, hide and show. The constructor copies the root's bounds, attaches the root, and then
 * looks up itemTextStates by name, throwing ViewVerificationException if it is absent. Each event
 * has an async method that logs and queues the send through ContextMarshaller.MarshalAsync. It
 * also has a _Sync method that logs and uses ContextMarshaller.Marshal, or sends directly without
 * logging when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    /// <summary>
    /// Drives a single "itemTextStates" node through hide_anim, hide and show events.
    /// </summary>
    public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_battle_passViewBase : Node {
        /// <summary>
        /// A static logger shared across instances; the Info messages name both the node and the
        /// event, so sends can be followed in the log.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRaceItemsfantastic_race_chips_piggy_bank_break_battle_passViewBase>();

        #region Fields

        protected Node _root;
        /// <summary>
        /// Set once in InitializeComponent; all six event methods target this node's StateMachine.
        /// </summary>
        protected Node _itemTextStates;
        #endregion

        #region Auto properties


        public Node SceneRoot {
            get => _root;
        }

        public Node ItemTextStates {
            get => _itemTextStates;
        }
        #endregion


        /// <summary>
        /// A null root fails in the base constructor call, because root.Game is read there.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_battle_passViewBase(Node root)
                : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor", null);

            // Bounds are taken from root here only; no code in this view updates them afterward.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // The lookup runs after AddChild, so a failed lookup throws after root is already
            // attached to the half-built view.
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
        /// A missing itemTextStates node throws here, so every event method can use the field
        /// without a null check.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
             
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
        }

        /// <summary>
        /// hide_anim and hide are separate events. Which one animates is decided by the scene's
        /// state machine, not by this code.
        /// </summary>
        public void itemTextStates_hide_anim() {
            Log.Info("Sending event itemTextStates hide_anim", null);
            // The event is created inside the queued lambda, so this method returns before the
            // state machine has seen hide_anim.
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal true this blocks through ContextMarshaller.Marshal. With false it sends
        /// inline and does not log.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemTextStates hide_anim", null);
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// hide is sent exactly like hide_anim and differs only in the event string.
        /// </summary>
        public void itemTextStates_hide() {
            Log.Info("Sending event itemTextStates hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void itemTextStates_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemTextStates hide", null);
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void itemTextStates_show() {
            Log.Info("Sending event itemTextStates show", null);
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With the default marshal value of true, the log line is written before the send, even if
        /// the send then fails.
        /// </summary>
        public void itemTextStates_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemTextStates show", null);
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                // The direct branch uses _itemTextStates on the caller's thread; nothing in this
                // method checks which thread that is.
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
    }
}
