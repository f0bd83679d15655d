/*
 * Wraps a scene node as a dialog view with an amount text and three buttons, and drives the close
 * button's state machine by named events. InitializeComponent finds "amount", "CloseBtn", "OkBtn"
 * and "InfoBtn" from the root and throws ViewVerificationException at the first one missing. Each
 * button's click is relayed through a protected virtual handler to a public event. Each
 * close-button event has a MarshalAsync method and a _Sync variant, and Dispose removes all three
 * click handlers.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHlItemspuzzle_chips_compensation_inboxViewBase : Node {

        /// <summary>
        /// Assigned once in the static constructor under this class's name and shared by all
        /// instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log;

        protected Node _root;
        protected BitmapTextNode _amount;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Required like the other buttons, yet only its click is handled; no state-machine event
        /// is ever sent to it.
        /// </summary>
        protected ButtonNode _infoBtn;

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

        public ButtonNode InfoBtn {
            get {
                return _infoBtn;
            }
        }

        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        /// <summary>
        /// Raised by OnInfoBtnClicked; with no subscriber an info click is only logged.
        /// </summary>
        public event Action InfoBtnClicked;

        static PuzzleHlItemspuzzle_chips_compensation_inboxViewBase() {
            Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_compensation_inboxViewBase");
        }

        /// <summary>
        /// Copies root's bounds and adds root as a child before the lookups, so a failed lookup
        /// throws with root already attached.
        /// </summary>
        public PuzzleHlItemspuzzle_chips_compensation_inboxViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// The lookup order is amount, CloseBtn, OkBtn, InfoBtn, and handlers are attached only
        /// after all four are found.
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
            this._infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
            if ((_infoBtn == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
            }
            _closeBtn.Clicked += this.OnCloseBtnClicked;
            _okBtn.Clicked += this.OnOkBtnClicked;
            _infoBtn.Clicked += this.OnInfoBtnClicked;
        }

        /// <summary>
        /// Logs and posts a "hide" event for the close button through
        /// ContextMarshaller.MarshalAsync with this view's Game.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// marshal false skips both the marshaller and the info log and sends on the calling
        /// thread.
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
        /// Unlike the plain compensation view, only the close button has sound events here; the OK
        /// button gets none.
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

        protected virtual void OnCloseBtnClicked () {
            Log.Info("CloseBtnClicked");
            if ((CloseBtnClicked != null)) {
                CloseBtnClicked();
            }
        }
        
        protected virtual void OnOkBtnClicked () {
            Log.Info("OkBtnClicked");
            if ((OkBtnClicked != null)) {
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// Wired to _infoBtn.Clicked; an override that skips the base call stops InfoBtnClicked
        /// from firing.
        /// </summary>
        protected virtual void OnInfoBtnClicked () {
            Log.Info("InfoBtnClicked");
            if ((InfoBtnClicked != null)) {
                InfoBtnClicked();
            }
        }
         
        /// <summary>
        /// Unsubscribes all three handlers in the same order they were attached, skipping any null
        /// button field.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if ((_closeBtn != null)) _closeBtn.Clicked -= OnCloseBtnClicked;
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            if ((_infoBtn != null)) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
