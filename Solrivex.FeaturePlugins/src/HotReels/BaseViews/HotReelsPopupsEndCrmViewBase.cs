/*
 * Wraps a loaded scene subtree as a popup view. The constructor adopts the given root node and
 * takes its game, content manager and bounds. It then looks up a "Modes" node and, beneath it, a
 * "closeBtn" button, and fails construction if either is missing. The public methods drive the
 * state machines of those two nodes by sending named string events, each in an asynchronous form
 * and a _Sync form. Button clicks are passed on through the closeBtnClicked event, and Dispose
 * removes the subscription made during construction.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System;
using System.Diagnostics;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews {
    public class HotReelsPopupsEndCrmViewBase : Pulse.Scene.Node {
        /// <summary>
        /// The node passed to the constructor, which is also added as this node's child, so
        /// SceneRoot returns the wrapped content rather than this wrapper.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Resolved by a breadth-first name search in InitializeComponent and never null after
        /// construction succeeds; every Modes_* method sends to its state machine.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Found by searching under _modes rather than _root, so the button must sit inside the
        /// Modes subtree.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }
        public Pulse.Scene.Node Modes {
            get {
                return _modes;
            }
        }
        public Pulse.Scene.ButtonNode CloseBtn {
            get {
                return _closeBtn;
            }
        }
        /// <summary>
        /// The base node shares the root's Game and ContentManager, and copying the root's
        /// BoundingRect gives this wrapper the same extent as its content. InitializeComponent runs
        /// last and may throw ViewVerificationException, in which case construction fails.
        /// </summary>
        public HotReelsPopupsEndCrmViewBase(Pulse.Scene.Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }
        protected override void OnInitialize() {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }
        /// <summary>
        /// The order matters: _modes must be found first because the button search starts from it.
        /// A missing node throws at once and leaves the later fields null. The click handler is
        /// attached only after both lookups succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if ((_modes == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            }
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if ((_closeBtn == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }
            _closeBtn.Clicked += new System.Action(this.OncloseBtnClicked);
        }
        /// <summary>
        /// Hands the "show" send to MarshalAsync with this view's Game; the lambda reads _modes
        /// when it runs, not when it is queued.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            });
        }
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it goes
        /// straight to the state machine on the calling thread and no log line is written.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
                });
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Same asynchronous pattern as Modes_show, sending "empty" to the Modes state machine.
        /// </summary>
        public void Modes_empty() {
            Log.Info("Sending event Modes empty", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            });
        }
        public void Modes_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes empty", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
                });
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// The closeBtn methods target the button's own state machine and follow the same
        /// asynchronous and _Sync pairing as the Modes methods, differing only in the event string.
        /// </summary>
        public void closeBtn_hide() {
            Log.Info("Sending event closeBtn hide", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
        public void closeBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event closeBtn hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
                });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        public void closeBtn_up() {
            Log.Info("Sending event closeBtn up", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }
        public void closeBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event closeBtn up", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
                });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        public void closeBtn_click_sound_play() {
            Log.Info("Sending event closeBtn click_sound_play", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            });
        }
        public void closeBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event closeBtn click_sound_play", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
                });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        public void closeBtn_click_sound_default() {
            Log.Info("Sending event closeBtn click_sound_default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            });
        }
        public void closeBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event closeBtn click_sound_default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
                });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Raised with no arguments from OncloseBtnClicked, so subscribers run inside the button's
        /// Clicked callback.
        /// </summary>
        public event System.Action closeBtnClicked;
        /// <summary>
        /// Virtual, so a derived view can extend it; an override that skips the base call stops
        /// closeBtnClicked from firing. With no subscribers, only the log line runs.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked", null);
            if ((this.closeBtnClicked != null)) {
                this.closeBtnClicked();
            }
        }
        /// <summary>
        /// Detaches the handler attached in InitializeComponent before base disposal. The null
        /// check covers a view whose button lookup failed, where no handler was ever attached.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose", null);
            if ((_closeBtn != null)) _closeBtn.Clicked -= this.OncloseBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Static, so it is initialized before any instance constructor runs, and the constructor's
        /// trace call already has a logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsEndCrmViewBase", null);
    }
}
