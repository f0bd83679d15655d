/*
 * Binds a loaded scene node to a popup view with an OK button, its text label and a close button.
 * All three are found by name during construction, which fails if any is missing. Each button's
 * Clicked is relayed through an overridable handler to a public event. Button visuals and sounds
 * are changed by sending string events to each button's state machine, queued through
 * Game.MarshalAsync, through Game.Marshal, or directly when the caller opts out of marshalling.
 * Dispose removes the click subscriptions.
 */
namespace Solrivex.BaseViews.Popups {
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;
    public class PopupsPopupsFacebookExceptionWarningViewBase : Node {
        /// <summary>
        /// Logger named after this class and shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsFacebookExceptionWarningViewBase");
        
        protected Node _root;
        
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// Label looked up beneath the OK button rather than from the scene root.
        /// </summary>
        protected BitmapTextNode _btnName;
        
        protected ButtonNode _closeBtn;
        
        public Node SceneRoot {
            get {
                return _root;
            }
        }
        
        public ButtonNode OkBtn {
            get {
                return _okBtn;
            }
        }
        
        public BitmapTextNode BtnName {
            get {
                return _btnName;
            }
        }
        
        public ButtonNode CloseBtn {
            get {
                return _closeBtn;
            }
        }
        
        public event Action OkBtnClicked;
        
        public event Action CloseBtnClicked;
        
        /// <summary>
        /// Takes Game and ContentManager from root, so a null root fails before any lookup runs.
        /// Bounds are copied and root becomes a child first, and then the named elements are
        /// resolved.
        /// </summary>
        public PopupsPopupsFacebookExceptionWarningViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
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
        /// Lookups run in order: OkBtn from the root, BtnName from within OkBtn, then CloseBtn from
        /// the root. Any null result throws ViewVerificationException before either Clicked handler
        /// is attached.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if ((_okBtn == null)) {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if ((_btnName == null)) {
                throw new ViewVerificationException("Can not find field _btnName");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if ((_closeBtn == null)) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        /// <summary>
        /// Posts "click_sound_play" to the OK button's state machine with Game.MarshalAsync. The
        /// call returns after queuing, and the log line is written at call time.
        /// </summary>
        public void OkBtn_click_sound_play() {
            Log.Info("Sending event OkBtn click_sound_play");
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Uses Game.Marshal instead of MarshalAsync. Passing false sends the event directly from
        /// the caller's thread and skips the log line.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_play");
                this.Game.Marshal(() => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void OkBtn_click_sound_default() {
            Log.Info("Sending event OkBtn click_sound_default");
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        public void OkBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_default");
                this.Game.Marshal(() => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// The close-button methods repeat the same queued, marshalled and direct pattern, with the
        /// events "hide", "up", "click_sound_play" and "click_sound_default".
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        public void CloseBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn hide");
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn up");
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        
        public void CloseBtn_click_sound_play() {
            Log.Info("Sending event CloseBtn click_sound_play");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Relays an OK-button click to the OkBtnClicked event. Overrides can intercept the click,
        /// and if nobody subscribes only the log line is produced.
        /// </summary>
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if ((OkBtnClicked != null)) {
                OkBtnClicked();
            }
        }
        
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if ((CloseBtnClicked != null)) {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Detaches the handlers before base disposal. A field is null only if construction stopped
        /// at its lookup, which the null checks allow for.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            if ((_closeBtn != null)) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
