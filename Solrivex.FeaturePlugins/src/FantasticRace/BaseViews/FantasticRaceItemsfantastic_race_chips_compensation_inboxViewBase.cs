/*
 * Wraps a scene subtree as the inbox variant of the chip compensation view. It has the same
 * chip_type and amount nodes as the other view plus three buttons, one of them InfoBtn. The
 * constructor adopts the root, copies its bounds, resolves five named nodes and subscribes to the
 * three buttons' Clicked events. These clicks surface as CloseBtnClicked, OkBtnClicked and
 * InfoBtnClicked. The public methods send named string events to the state machines of CloseBtn
 * and chip_type. Dispose detaches all three click handlers.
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
    /// The class has no methods that send events to OkBtn or InfoBtn; those two buttons are used
    /// here only for their clicks.
    /// </summary>
    public class FantasticRaceItemsfantastic_race_chips_compensation_inboxViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_compensation_inboxViewBase", null);
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        protected Node _chip_type;
        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public Node Chip_type { get { return _chip_type; } }
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        /// <summary>
        /// Bounds are copied and root is added before the lookups run. A missing node therefore
        /// throws ViewVerificationException out of the constructor.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
                protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// The five lookups throw at the first name that cannot be found. The three subscriptions
        /// come only after every lookup has passed, so a partial failure attaches no handlers.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _closeBtn.Clicked += new Action(OnCloseBtnClicked);
            _okBtn.Clicked += new Action(OnOkBtnClicked);
            _infoBtn.Clicked += new Action(OnInfoBtnClicked);
        }
                        /// <summary>
                        /// Logs, then queues a "hide" ParamEvent&lt;string&gt; for CloseBtn's state
                        /// machine through ContextMarshaller.MarshalAsync with Game. The up,
                        /// click_sound_play and click_sound_default methods below differ only in
                        /// the event name.
                        /// </summary>
                        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With the default marshal true, this logs and sends through ContextMarshaller.Marshal.
        /// With false, SendEvent runs right away on the caller's thread and nothing is logged.
        /// </summary>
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
                        /// Sends "CHIP_3" to chip_type's state machine; the five chip methods run
                        /// CHIP_3, CHIP_2, CHIP_5, CHIP_4, CHIP_1 and are otherwise identical.
                        /// </summary>
                        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        /// <summary>
        /// The direct path (marshal false) skips both the log and the marshaller, so it is only
        /// correct when the caller already runs in the game's context.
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
                /// Each relay logs and raises its public event only if a subscriber exists. These
                /// relays are virtual, so a subclass override must call base for the event to fire.
                /// </summary>
                protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }
        /// <summary>
        /// Specific to the inbox view: InfoBtn clicks surface only through InfoBtnClicked, and no
        /// state machine event is sent for them here.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            InfoBtnClicked?.Invoke();
        }
        /// <summary>
        /// Unsubscribes using freshly built delegates, which match the originals by target and
        /// method. The null checks cover any button field left unassigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnOkBtnClicked);
            if (_infoBtn != null) _infoBtn.Clicked -= new Action(OnInfoBtnClicked);
            base.Dispose(disposing);
        }
    }
}
