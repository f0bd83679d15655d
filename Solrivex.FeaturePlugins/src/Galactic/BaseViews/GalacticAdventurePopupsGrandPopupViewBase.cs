/*
 * Wraps a loaded popup scene in a Node, finds its Modes container, ShareChb checkbox, WinText
 * bitmap text and okBtn button by name, and exposes them as read-only properties. A missing node
 * makes the constructor throw a ViewVerificationException. Clicks on ShareChb and okBtn pass
 * through virtual handlers, which log and raise ShareChbClicked and okBtnClicked. The remaining
 * public methods send named string events to the state machines of Modes, ShareChb and okBtn,
 * either queued or, in the _Sync forms, marshalled or sent directly. Dispose unhooks the two click
 * handlers.
 */
using System;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews {
    /// <summary>
    /// Base view implementation for GalacticAdventurePopupsGrandPopupView,
    /// inherits from Node(or Container).
    /// </summary>
    public class GalacticAdventurePopupsGrandPopupViewBase : Node {
        // Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsGrandPopupViewBase", null);

        /// <summary>
        /// Assigned in InitializeComponent; all of these are non-null after a successful
        /// constructor, since any failed lookup throws.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected CheckBoxNode _shareChb;
        /// <summary>
        /// WinText has no event and no state methods in this class; it is reachable only through
        /// the WinText property and this protected field.
        /// </summary>
        protected BitmapTextNode _winText;
        protected ButtonNode _okBtn;

        public Node SceneRoot     {
            get { return _root; }
        }

        public Node Modes     {
            get { return _modes; }
        }

        public CheckBoxNode ShareChb     {
            get { return _shareChb; }
        }

        public BitmapTextNode WinText     {
            get { return _winText; }
        }

        public ButtonNode OkBtn     {
            get { return _okBtn; }
        }

        /// <summary>
        /// Raised by OnShareChbClicked from the checkbox's Clicked event. It carries no arguments,
        /// so subscribers must query ShareChb for anything beyond the fact of the click.
        /// </summary>
        public event Action ShareChbClicked;

        public event Action okBtnClicked;

        // Constructs object, initializes it from the loaded scene root
        public GalacticAdventurePopupsGrandPopupViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper reports the same rectangle as the wrapped
            // scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // All four lookups run before any Clicked subscription, so a missing node leaves no
            // handlers attached.
            InitializeComponent(root);
        }

        // The OnInitialize method will be called when node will be added to scene
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            // Forward to base class
            base.OnInitialize();
        }

        // The OnDeinitialize method will be called when node will be removed from scene
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            // Forward to base class
            base.OnDeinitialize();
        }

        /// <summary>
        /// The three children are all searched under _modes, so they must lie inside the Modes
        /// subtree, and Modes has to be found first.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;

            // reference to scene node _root/Modes
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            // reference to scene node _root/Modes/ShareChb
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");

            // reference to scene node _root/Modes/WinText
            _winText = _modes.BfSearch<BitmapTextNode>("WinText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText");

            // reference to scene node _root/Modes/okBtn
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _shareChb.Clicked += OnShareChbClicked;

            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Hands SendEvent with "show" to MarshalAsync for Game. The _Sync form below uses Marshal,
        /// or with marshal false calls SendEvent directly without logging.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        public void Modes_default() {
            Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// ShareChb takes "up" and "hide"; okBtn takes "play_sound" and "stop_sound", which are
        /// spelled differently from the spund events of the piggy info popup's buttons.
        /// </summary>
        public void ShareChb_up() {
            Log.Info("Sending event ShareChb up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ShareChb up");
                Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else {
                _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide() {
            Log.Info("Sending event ShareChb hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ShareChb hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else {
                _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void okBtn_play_sound() {
            Log.Info("Sending event okBtn play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event okBtn play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
            }
            else {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound() {
            Log.Info("Sending event okBtn stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event okBtn stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
            }
            else {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Logs, then raises ShareChbClicked only if it has a subscriber; an override that skips
        /// the base call suppresses the public event.
        /// </summary>
        protected virtual void OnShareChbClicked() {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null) {
                ShareChbClicked();
            }
        }

        protected virtual void OnokBtnClicked() {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null) {
                okBtnClicked();
            }
        }

        /// <summary>
        /// The null-guarded unsubscribes cover a view whose lookups never completed, and
        /// base.Dispose runs only after both handlers are detached.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;

            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            // Call base class
            base.Dispose(disposing);
        }
    }
} // Solrivex.FeaturePlugins.Galactic.BaseViews
