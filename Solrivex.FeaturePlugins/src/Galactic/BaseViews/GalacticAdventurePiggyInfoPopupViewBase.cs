/*
 * Wraps a loaded popup scene in a Node, finds its Modes and page containers and its close, back,
 * next and two dot buttons by name, and exposes them as read-only properties. Every lookup runs in
 * the constructor, so a scene that lacks any of these nodes fails construction with a
 * ViewVerificationException. Each button's Clicked event goes to a virtual handler, which logs and
 * raises the matching public event. The other public methods send named string events to the state
 * machines of Modes, closeBtn, back and next. They go through MarshalAsync or, in the _Sync forms,
 * through Marshal or a direct call, and Dispose detaches the click handlers before the base class
 * runs.
 */
using System;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews {
    /// <summary>
    /// Base view implementation for GalacticAdventurePiggyInfoPopupView,
    /// inherits from Node(or Container).
    /// </summary>
    public class GalacticAdventurePiggyInfoPopupViewBase : Node {
        // Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePiggyInfoPopupViewBase", null);

        /// <summary>
        /// Assigned in InitializeComponent; once the constructor returns, every one of these
        /// references is non-null because a failed lookup throws instead.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected Node _page;
        /// <summary>
        /// btnDot2 and btnDot1 are searched under _page, not _modes, so in the scene they must sit
        /// inside the page node.
        /// </summary>
        protected ButtonNode _btnDot2;
        protected ButtonNode _btnDot1;

        /// <summary>
        /// Returns the scene root passed to the constructor, which was added as a child of this
        /// node.
        /// </summary>
        public Node SceneRoot     {
            get { return _root; }
        }

        public Node Modes     {
            get { return _modes; }
        }

        public ButtonNode CloseBtn     {
            get { return _closeBtn; }
        }

        public ButtonNode Back     {
            get { return _back; }
        }

        public ButtonNode Next     {
            get { return _next; }
        }

        public Node Page     {
            get { return _page; }
        }

        public ButtonNode BtnDot2     {
            get { return _btnDot2; }
        }

        public ButtonNode BtnDot1     {
            get { return _btnDot1; }
        }

        /// <summary>
        /// Each of these five events is raised by its matching On...Clicked handler with no
        /// arguments, so a subscriber learns only which button was pressed.
        /// </summary>
        public event Action closeBtnClicked;

        public event Action backClicked;

        public event Action nextClicked;

        public event Action btnDot2Clicked;

        public event Action btnDot1Clicked;

        // Constructs object, initializes it from the loaded scene root
        public GalacticAdventurePiggyInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper node reports the same rectangle as the
            // scene it wraps.
            BoundingRect = root.BoundingRect;
            // Parents the loaded scene under this node; the lookups in InitializeComponent search
            // from root itself, not from this node.
            AddChild(root);
            // Runs last. The Clicked subscriptions come only after all seven lookups succeed, so
            // if a named node is missing, the throw leaves no handlers attached.
            InitializeComponent(root);
        }

        // The OnInitialize method will be called when node will be added to scene
        protected override void OnInitialize() {
            // Only logs and forwards; an override in a subclass still needs to call base so the
            // Node initialization runs.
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
        /// Resolves nodes parent-first: Modes from the root, then the buttons and page from Modes,
        /// then the dots from page. Each search is scoped to the subtree found just before it, and
        /// every null result throws at once.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;

            // reference to scene node _root/Modes
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            // reference to scene node _root/Modes/closeBtn
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            // reference to scene node _root/Modes/back
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");

            // reference to scene node _root/Modes/next
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");

            // reference to scene node _root/Modes/page
            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");

            // reference to scene node _root/Modes/page/btnDot2
            _btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
            if (_btnDot2 == null) throw new ViewVerificationException("Can not find field _btnDot2");

            // reference to scene node _root/Modes/page/btnDot1
            _btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
            if (_btnDot1 == null) throw new ViewVerificationException("Can not find field _btnDot1");

            _closeBtn.Clicked += OncloseBtnClicked;

            _back.Clicked += OnbackClicked;

            _next.Clicked += OnnextClicked;

            _btnDot2.Clicked += OnbtnDot2Clicked;

            _btnDot1.Clicked += OnbtnDot1Clicked;
        }

        /// <summary>
        /// Hands the SendEvent call with "show" to MarshalAsync for Game instead of calling it
        /// here; the lambda reads _modes only when it runs. The same pattern repeats for every node
        /// and event name below.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true, the send goes through Marshal instead of MarshalAsync; with marshal
        /// false, SendEvent is called directly in the caller's context.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else {
                // Unlike the marshalled branch, this path writes no log line.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Same as Modes_show with the event name "default"; each call builds a fresh ParamEvent,
        /// so repeated calls send repeated events.
        /// </summary>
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
        /// The string "spund_play" is what reaches the state machine; the method name only mirrors
        /// it, so renaming the method leaves the event unchanged.
        /// </summary>
        public void closeBtn_spund_play() {
            Log.Info("Sending event closeBtn spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }

        public void closeBtn_spund_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event closeBtn spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }

        public void closeBtn_spund_stop() {
            Log.Info("Sending event closeBtn spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }

        public void closeBtn_spund_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event closeBtn spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// back and next each take "up", "dis", "spund_play" and "spund_stop", while closeBtn takes
        /// only the two spund events and the dot buttons have no state methods here.
        /// </summary>
        public void back_up() {
            Log.Info("Sending event back up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void back_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event back up");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        public void back_dis() {
            Log.Info("Sending event back dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void back_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event back dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        public void back_spund_play() {
            Log.Info("Sending event back spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }

        public void back_spund_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event back spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            }
            else {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }

        public void back_spund_stop() {
            Log.Info("Sending event back spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }

        public void back_spund_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event back spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            }
            else {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }

        public void next_dis() {
            Log.Info("Sending event next dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void next_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event next dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        public void next_up() {
            Log.Info("Sending event next up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void next_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event next up");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        public void next_spund_play() {
            Log.Info("Sending event next spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }

        public void next_spund_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event next spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            }
            else {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }

        public void next_spund_stop() {
            Log.Info("Sending event next spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }

        public void next_spund_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event next spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            }
            else {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }

        /// <summary>
        /// Subscribed to closeBtn's Clicked; it logs, then raises closeBtnClicked only if there is
        /// a subscriber. An override that skips the base call suppresses the public event.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) {
                closeBtnClicked();
            }
        }

        protected virtual void OnbackClicked() {
            Log.Info("backClicked");
            if (backClicked != null) {
                backClicked();
            }
        }

        protected virtual void OnnextClicked() {
            Log.Info("nextClicked");
            if (nextClicked != null) {
                nextClicked();
            }
        }

        /// <summary>
        /// The two dot buttons raise separate events, so a listener that wants both must subscribe
        /// to btnDot1Clicked and btnDot2Clicked.
        /// </summary>
        protected virtual void OnbtnDot2Clicked() {
            Log.Info("btnDot2Clicked");
            if (btnDot2Clicked != null) {
                btnDot2Clicked();
            }
        }

        protected virtual void OnbtnDot1Clicked() {
            Log.Info("btnDot1Clicked");
            if (btnDot1Clicked != null) {
                btnDot1Clicked();
            }
        }

        /// <summary>
        /// Each unsubscribe is null-guarded so Dispose does not throw on fields that were never
        /// assigned. The same method references added in InitializeComponent are removed, so the
        /// buttons no longer call into this view, and base.Dispose runs after that.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            if (_back != null) _back.Clicked -= OnbackClicked;

            if (_next != null) _next.Clicked -= OnnextClicked;

            if (_btnDot2 != null) _btnDot2.Clicked -= OnbtnDot2Clicked;

            if (_btnDot1 != null) _btnDot1.Clicked -= OnbtnDot1Clicked;

            // Call base class
            base.Dispose(disposing);
        }
    }
} // Solrivex.FeaturePlugins.Galactic.BaseViews
