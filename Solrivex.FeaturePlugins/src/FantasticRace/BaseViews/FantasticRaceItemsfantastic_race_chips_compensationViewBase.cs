/*
 * Wraps a scene subtree as a chip compensation view. The constructor adopts the given root as a
 * child, copies its bounds, resolves four named nodes and subscribes to the Clicked events of the
 * two buttons. Button clicks pass through overridable handlers into the public OkBtnClicked and
 * CloseBtnClicked events. The other methods drive the state machines of chip_type, OkBtn and
 * CloseBtn by sending named string events. Each event comes as a plain method through
 * ContextMarshaller.MarshalAsync and as a _Sync variant. Dispose removes the click subscriptions
 * before handing off to the base node.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    /// <summary>
    /// A base view that a subclass extends; the subclass can react to clicks by overriding the
    /// protected handlers or by subscribing to the public events.
    /// </summary>
    public class FantasticRaceItemsfantastic_race_chips_compensationViewBase : Node {
        /// <summary>
        /// The logger is static, so every instance of this view writes under the one category
        /// string given here.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_compensationViewBase", null);
        /// <summary>
        /// Set once by InitializeComponent to the constructor's root and exposed read-only as
        /// SceneRoot; the other protected fields are nodes found beneath it.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _amount;
        protected Node _chip_type;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
        /// <summary>
        /// Game and ContentManager come from root. BoundingRect is copied before root is added, so
        /// the view covers the same rectangle as its content. InitializeComponent runs last, so a
        /// required node that is missing makes construction throw ViewVerificationException.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_compensationViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
                /// <summary>
                /// Only traces and defers to the base Node; an override that adds setup should
                /// still call base.OnInitialize.
                /// </summary>
                protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// The lookups run in field order and each one throws at the first name that BfSearch
        /// cannot resolve to the requested node type. The Clicked subscriptions are attached only
        /// after all four lookups succeed, so a failed lookup leaves no handler attached to either
        /// button.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += new Action(OnOkBtnClicked);
            _closeBtn.Clicked += new Action(OnCloseBtnClicked);
        }
                        /// <summary>
                        /// Logs first, then passes Game and a closure to
                        /// ContextMarshaller.MarshalAsync; that closure sends a
                        /// ParamEvent&lt;string&gt; "CHIP_3" to chip_type's state machine. The
                        /// other four chip methods follow the same pattern and differ only in the
                        /// event name.
                        /// </summary>
                        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        /// <summary>
        /// With marshal true (the default) this logs and routes the send through
        /// ContextMarshaller.Marshal. With false it calls SendEvent directly on the calling thread
        /// and logs nothing, so the caller must already be in the game's context.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            } else _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
        }
                        public void chip_type_CHIP_2() {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        public void chip_type_CHIP_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            } else _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
        }
                        public void chip_type_CHIP_5() {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        public void chip_type_CHIP_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            } else _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
        }
                        public void chip_type_CHIP_4() {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        public void chip_type_CHIP_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            } else _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
        }
                        public void chip_type_CHIP_1() {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        public void chip_type_CHIP_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            } else _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
        }
        /// <summary>
        /// Sends click_sound_play to OkBtn's own state machine, not to chip_type. It follows the
        /// same MarshalAsync pattern as the chip methods.
        /// </summary>
        public void OkBtn_click_sound_play() {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void OkBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        /// <summary>
        /// The click_sound_default counterpart for OkBtn, with the same plain and _Sync variants.
        /// </summary>
        public void OkBtn_click_sound_default() {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void OkBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        /// <summary>
        /// CloseBtn accepts four events here: hide, up, click_sound_play and click_sound_default.
        /// Each one is sent as a string ParamEvent to the button's state machine.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void CloseBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        public void CloseBtn_click_sound_play() {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
                /// <summary>
                /// Relays OkBtn's Clicked to OkBtnClicked after logging. The ?. call does nothing
                /// when no one has subscribed. An override that skips base stops the public event
                /// from firing.
                /// </summary>
                protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        /// <summary>
        /// The new Action(...) instances compare equal to the subscribed delegates because delegate
        /// equality checks the target and the method, so -= removes the original handlers. The null
        /// checks let Dispose run even when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnOkBtnClicked);
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
            base.Dispose(disposing);
        }
    }
}
