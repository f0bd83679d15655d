/*
 * Wraps an already loaded scene node as a popup view. The constructor copies the node's bounds,
 * adds it as a child and looks up the close button, the OK button and the OK button's text label
 * by name, throwing if any is missing. Button clicks pass through protected virtual handlers to
 * public events that owners subscribe to. The other public methods drive a button's state machine
 * by sending a named string event, either queued with Game.MarshalAsync, through Game.Marshal, or
 * sent directly. Dispose detaches the click handlers before base disposal.
 */
namespace Solrivex.BaseViews.Popups {
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;
    public class PopupsPopupsFacebookBonusCollectedViewBase : Node {
        /// <summary>
        /// One logger shared by all instances; lifecycle calls log at Trace level, button events
        /// and clicks at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsFacebookBonusCollectedViewBase");
        
        /// <summary>
        /// Node given to the constructor; it is added as this node's child and is the root of the
        /// name searches.
        /// </summary>
        protected Node _root;
        
        protected ButtonNode _closeBtn;
        
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// Found by searching inside the OK button, not the whole scene, so only a BtnName node
        /// under OkBtn matches.
        /// </summary>
        protected BitmapTextNode _btnName;
        
        public Node SceneRoot {
            get {
                return _root;
            }
        }
        
        public ButtonNode CloseBtn {
            get {
                return _closeBtn;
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
        
        public event Action CloseBtnClicked;
        
        public event Action OkBtnClicked;
        
        /// <summary>
        /// The base call reads Game and ContentManager from root, so root must not be null. Bounds
        /// are copied and root is parented before the lookups run, and a missing element makes the
        /// constructor throw ViewVerificationException.
        /// </summary>
        public PopupsPopupsFacebookBonusCollectedViewBase(Node root) : 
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
        /// BfSearch finds each node by name and type. OkBtn must be resolved before BtnName because
        /// BtnName is searched under it. Click handlers are attached only after all three lookups
        /// succeed, so a failed lookup leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if ((_closeBtn == null)) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if ((_okBtn == null)) {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if ((_btnName == null)) {
                throw new ViewVerificationException("Can not find field _btnName");
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }
        
        /// <summary>
        /// Queues the "hide" event for the close button's state machine with Game.MarshalAsync. The
        /// log line is written when this is called, not when the event is delivered.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Sends the same event through Game.Marshal. With marshal set to false, the event goes
        /// straight to the state machine on the calling thread and nothing is logged.
        /// </summary>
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
        
        /// <summary>
        /// The click-sound methods repeat this queued, marshalled and direct pattern. They differ
        /// only in the target button and in the event string, "click_sound_play" or
        /// "click_sound_default".
        /// </summary>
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
        
        public void OkBtn_click_sound_play() {
            Log.Info("Sending event OkBtn click_sound_play");
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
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
        /// Forwards a close-button click to CloseBtnClicked. An override that skips this base
        /// method suppresses the public event, and with no subscribers the click is only logged.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if ((CloseBtnClicked != null)) {
                CloseBtnClicked();
            }
        }
        
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if ((OkBtnClicked != null)) {
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// Unsubscribes from both buttons before base.Dispose runs. The null checks cover fields
        /// that are still unset if a lookup failed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if ((_closeBtn != null)) _closeBtn.Clicked -= OnCloseBtnClicked;
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
