/*
 * Wraps a loaded scene node as a dialog view with an amount text and two buttons, and lets callers
 * drive the buttons' state machines by named events. The constructor adopts the given root as its
 * only child and then finds "amount", "CloseBtn" and "OkBtn" inside it, throwing
 * ViewVerificationException if any is absent. Clicks return through protected virtual handlers
 * that log and raise CloseBtnClicked or OkBtnClicked. Each named event has one method that sends
 * it through ContextMarshaller.MarshalAsync and a _Sync variant that uses
 * ContextMarshaller.Marshal or sends directly. Dispose detaches the click handlers before base
 * disposal.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHlItemspuzzle_chips_compensationViewBase : Node {

        /// <summary>
        /// Shared by every instance and assigned once in the static constructor under the class
        /// name; used for trace logs of lifecycle calls and info logs of clicks and sent events.
        /// </summary>
        private static readonly MetroLog.ILogger Log;

        /// <summary>
        /// The node passed to the constructor; every lookup in InitializeComponent starts from it,
        /// and SceneRoot returns it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Never null after construction, because InitializeComponent throws when no "amount" node
        /// is found; this class only exposes it and writes no text into it.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Both buttons are set and subscribed in InitializeComponent; the named-event methods
        /// below send to their StateMachine.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;

        public Node SceneRoot {
            get {
                return _root;
            }
        }

        public BitmapTextNode Amount {
            get {
                return _amount;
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

        /// <summary>
        /// Raised by OnCloseBtnClicked after each click on the close button; with no subscriber the
        /// click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        /// <summary>
        /// Runs before the type is first used, so Log is already set when the constructor writes
        /// its first trace line.
        /// </summary>
        static PuzzleHlItemspuzzle_chips_compensationViewBase() {
            Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_compensationViewBase");
        }

        /// <summary>
        /// root must not be null, since its Game and ContentManager are read for the base call
        /// before anything else runs.
        /// </summary>
        public PuzzleHlItemspuzzle_chips_compensationViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // The view takes the root's bounds so it covers the same rectangle as the content it
            // wraps.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Runs after AddChild, so when a required node is missing the exception leaves the
            // constructor with root already attached to this unfinished view, and no instance
            // reaches the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line and then runs the base behaviour unchanged.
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
        /// Looks up each node by name from the root with BfSearch and throws at the first one not
        /// found, so later lookups are skipped. Click handlers are attached only after all three
        /// nodes exist, so a view that fails here never subscribes to a button.
        /// </summary>
        private void InitializeComponent(Node @__root) {
            this._root = @__root;
            this._amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if ((_amount == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
            }
            this._closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if ((_closeBtn == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }
            this._okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if ((_okBtn == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            }
            _closeBtn.Clicked += this.OnCloseBtnClicked;
            _okBtn.Clicked += this.OnOkBtnClicked;
        }

        /// <summary>
        /// Logs, then hands a closure that sends a "hide" ParamEvent to the close button's state
        /// machine to ContextMarshaller.MarshalAsync for this view's Game; the other parameterless
        /// event methods have the same shape with their own name and button.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal; with
        /// false it runs at once in the caller's context and writes no info log.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("hide")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button only; the OK button has no matching method here.
        /// </summary>
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("up")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The event goes only to the close button; the OK button has its own click_sound methods
        /// further down.
        /// </summary>
        public void CloseBtn_click_sound_play() {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// "bg_hide" and "bg_show" go to the close button's state machine, not to the root node.
        /// </summary>
        public void CloseBtn_bg_hide() {
            Log.Info("Sending event CloseBtn bg_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("bg_hide")));
        }
        
        public void CloseBtn_bg_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn bg_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("bg_hide")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("bg_hide"));
            }
        }

        public void CloseBtn_bg_show() {
            Log.Info("Sending event CloseBtn bg_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("bg_show")));
        }
        
        public void CloseBtn_bg_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn bg_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("bg_show")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("bg_show"));
            }
        }

        /// <summary>
        /// Same event names as the close button's sound methods, but sent to the OK button's own
        /// state machine; hide, up and bg events are never sent to the OK button here.
        /// </summary>
        public void OkBtn_click_sound_play() {
            Log.Info("Sending event OkBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        public void OkBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else {
                _okBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default() {
            Log.Info("Sending event OkBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        public void OkBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else {
                _okBtn.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent; an override that skips this base
        /// call stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked () {
            Log.Info("CloseBtnClicked");
            if ((CloseBtnClicked != null)) {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Attached to _okBtn.Clicked; as with the close handler, an override must call this base
        /// method for OkBtnClicked to fire.
        /// </summary>
        protected virtual void OnOkBtnClicked () {
            Log.Info("OkBtnClicked");
            if ((OkBtnClicked != null)) {
                OkBtnClicked();
            }
        }
         
        /// <summary>
        /// Removes both click handlers before base disposal; each null check skips a button field
        /// that was never set.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if ((_closeBtn != null)) _closeBtn.Clicked -= OnCloseBtnClicked;
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
