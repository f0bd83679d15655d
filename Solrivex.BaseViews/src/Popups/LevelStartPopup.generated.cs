/*
 * Wraps an already loaded scene subtree as a level-start popup view. The constructor adds the
 * given root as a child, copies its bounds, and then looks up the named child nodes under a
 * "Modes" node with BfSearch, throwing ViewVerificationException if any is missing. Clicks on the
 * two buttons pass through virtual handlers to public events. The remaining methods send string
 * events to a node's state machine in one of three ways: queued through MarshalAsync, run through
 * Marshal, or sent directly. Dispose detaches the click handlers before base disposal.
 */
namespace Solrivex.BaseViews.Popups {
    
    
    /// <summary>
    /// A base view: a subclass can override the click handlers, and owners subscribe to the events
    /// and drive the named nodes' state machines.
    /// </summary>
    public class PopupsLevelUpChallengePopupsLevelStartPopupViewBase : Pulse.Scene.Node {
        
        /// <summary>
        /// The node passed to the constructor, which also becomes this node's child in the scene.
        /// </summary>
        protected Pulse.Scene.Node _root;
        
        /// <summary>
        /// Every other node is looked up from here, not from _root, so the named buttons and texts
        /// must sit below Modes.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        
        protected Pulse.Scene.ButtonNode _closeBtn;
        
        protected Pulse.Scene.ButtonNode _startBtn;
        
        protected Pulse.Scene.BitmapTextNode _multiplierTxt;
        
        protected Pulse.Scene.BitmapTextNode _timerTxt;
        
        protected Pulse.Scene.BitmapTextNode _goalLvlTxt;
        
        /// <summary>
        /// One logger is shared by all instances: lifecycle steps log at Trace level, while events
        /// and clicks log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpChallengePopupsLevelStartPopupViewBase", null);
        
        /// <summary>
        /// Returns the same node the constructor received, and null only until InitializeComponent
        /// has run.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
            get {
                return this._root;
            }
        }
        
        public Pulse.Scene.Node Modes {
            get {
                return this._modes;
            }
        }
        
        public Pulse.Scene.ButtonNode CloseBtn {
            get {
                return this._closeBtn;
            }
        }
        
        public Pulse.Scene.ButtonNode StartBtn {
            get {
                return this._startBtn;
            }
        }
        
        public Pulse.Scene.BitmapTextNode MultiplierTxt {
            get {
                return this._multiplierTxt;
            }
        }
        
        public Pulse.Scene.BitmapTextNode TimerTxt {
            get {
                return this._timerTxt;
            }
        }
        
        public Pulse.Scene.BitmapTextNode GoalLvlTxt {
            get {
                return this._goalLvlTxt;
            }
        }
        
        /// <summary>
        /// Raised only from OncloseBtnClicked, and stays null while nothing has subscribed.
        /// </summary>
        public event System.Action closeBtnClicked;
        
        public event System.Action startBtnClicked;
        
        /// <summary>
        /// The root must also be a GameComponent, because the base constructor call casts it to
        /// read Game; any other node type throws InvalidCastException there.
        /// </summary>
        public PopupsLevelUpChallengePopupsLevelStartPopupViewBase(Pulse.Scene.Node root) : 
                base(((Pulse.Components.GameComponent)(root)).Game, root.ContentManager) {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Trace("Constructor", null);
            // Bounds are copied before the root is added and before any lookup, so the popup takes
            // the size of its content.
            this.BoundingRect = ((Pulse.Scene.BaseNode)(root)).BoundingRect;
            base.AddChild(((Pulse.Scene.BaseNode)(root)));
            // This runs last, so if a lookup fails the constructor throws after the root has
            // already been added as a child.
            this.InitializeComponent(root);
        }
        
        protected override void OnInitialize() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }
        
        protected override void OnDeinitialize() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Modes is resolved first because every later search starts from it. The two Clicked
        /// subscriptions come after all six lookups succeed, so a missing node leaves no handler
        /// attached.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            this._root = root;
            this._modes = ((Pulse.Scene.BaseNode)(this._root)).@BfSearch<Pulse.Scene.Node>("Modes");
            if ((this._modes == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            }
            this._closeBtn = ((Pulse.Scene.BaseNode)(this._modes)).@BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if ((this._closeBtn == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }
            this._startBtn = ((Pulse.Scene.BaseNode)(this._modes)).@BfSearch<Pulse.Scene.ButtonNode>("startBtn");
            if ((this._startBtn == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _startBtn");
            }
            this._multiplierTxt = ((Pulse.Scene.BaseNode)(this._modes)).@BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt");
            if ((this._multiplierTxt == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierTxt");
            }
            this._timerTxt = ((Pulse.Scene.BaseNode)(this._modes)).@BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if ((this._timerTxt == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerTxt");
            }
            this._goalLvlTxt = ((Pulse.Scene.BaseNode)(this._modes)).@BfSearch<Pulse.Scene.BitmapTextNode>("goalLvlTxt");
            if ((this._goalLvlTxt == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _goalLvlTxt");
            }
            ((Pulse.Scene.AbstractButtonNode)(this._closeBtn)).Clicked += new System.Action(this.OncloseBtnClicked);
            ((Pulse.Scene.AbstractButtonNode)(this._startBtn)).Clicked += new System.Action(this.OnstartBtnClicked);
        }
        
        /// <summary>
        /// The lambda reads _modes when the marshalled action runs, not at the time of this call.
        /// </summary>
        public void Modes_hide() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event Modes hide", null);
            Pulse.ContextMarshaller.MarshalAsync(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))));
        }
        
        /// <summary>
        /// With marshal false, the "hide" event is sent immediately on the calling thread and
        /// nothing is logged. The default of true passes the same action to Marshal instead of
        /// MarshalAsync.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event Modes hide", null);
                Pulse.ContextMarshaller.Marshal(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))));
            }
            else {
                this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Same pattern as Modes_hide, with the event string "show".
        /// </summary>
        public void Modes_show() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event Modes show", null);
            Pulse.ContextMarshaller.MarshalAsync(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"))));
        }
        
        /// <summary>
        /// With marshal false, "show" is sent directly on the calling thread and the Info log line
        /// is skipped.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event Modes show", null);
                Pulse.ContextMarshaller.Marshal(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"))));
            }
            else {
                this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Sends "play_sound" to the close button's own state machine, not to Modes.
        /// </summary>
        public void closeBtn_play_sound() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event closeBtn play_sound", null);
            Pulse.ContextMarshaller.MarshalAsync(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"))));
        }
        
        /// <summary>
        /// Marshals the "play_sound" send through Marshal when marshal is true, and otherwise sends
        /// it directly without logging.
        /// </summary>
        public void closeBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event closeBtn play_sound", null);
                Pulse.ContextMarshaller.Marshal(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"))));
            }
            else {
                this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
        
        /// <summary>
        /// Sends "stop_sound" to the close button's state machine through MarshalAsync.
        /// </summary>
        public void closeBtn_stop_sound() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event closeBtn stop_sound", null);
            Pulse.ContextMarshaller.MarshalAsync(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"))));
        }
        
        /// <summary>
        /// The direct branch skips both marshalling and logging. Only the marshalled branch writes
        /// the Info line.
        /// </summary>
        public void closeBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event closeBtn stop_sound", null);
                Pulse.ContextMarshaller.Marshal(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"))));
            }
            else {
                this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
        
        /// <summary>
        /// Sends "play_sound" to the start button's state machine through MarshalAsync.
        /// </summary>
        public void startBtn_play_sound() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event startBtn play_sound", null);
            Pulse.ContextMarshaller.MarshalAsync(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"))));
        }
        
        /// <summary>
        /// Marshal is used when marshal is true, which is the default; false sends "play_sound"
        /// straight away.
        /// </summary>
        public void startBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event startBtn play_sound", null);
                Pulse.ContextMarshaller.Marshal(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"))));
            }
            else {
                this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
        
        /// <summary>
        /// Sends "stop_sound" to the start button's state machine through MarshalAsync.
        /// </summary>
        public void startBtn_stop_sound() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event startBtn stop_sound", null);
            Pulse.ContextMarshaller.MarshalAsync(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"))));
        }
        
        /// <summary>
        /// Same choice between Marshal and a direct send as the other _Sync methods, for
        /// "stop_sound" on the start button.
        /// </summary>
        public void startBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("Sending event startBtn stop_sound", null);
                Pulse.ContextMarshaller.Marshal(((Pulse.Components.GameComponent)(this)).Game, new System.Action(() => this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"))));
            }
            else {
                this._startBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
        
        /// <summary>
        /// Attached to the close button's Clicked event. An override that does not call this base
        /// version stops closeBtnClicked from being raised. The null check means a click with no
        /// subscribers only logs.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("closeBtnClicked", null);
            if ((this.closeBtnClicked != null)) {
                this.closeBtnClicked();
            }
        }
        
        /// <summary>
        /// Attached to the start button's Clicked event, and raises startBtnClicked only when at
        /// least one handler is subscribed.
        /// </summary>
        protected virtual void OnstartBtnClicked() {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Info("startBtnClicked", null);
            if ((this.startBtnClicked != null)) {
                this.startBtnClicked();
            }
        }
        
        /// <summary>
        /// Removing with a new delegate works because C# delegate equality compares target and
        /// method, so it matches the one added in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            PopupsLevelUpChallengePopupsLevelStartPopupViewBase.Log.Trace("Dispose", null);
            // The null checks cover button fields that were never assigned.
            if ((this._closeBtn != null)) {
                ((Pulse.Scene.AbstractButtonNode)(this._closeBtn)).Clicked -= new System.Action(this.OncloseBtnClicked);
            }
            // Detached for the same reason as the close button, so the button no longer calls back
            // into this view.
            if ((this._startBtn != null)) {
                ((Pulse.Scene.AbstractButtonNode)(this._startBtn)).Clicked -= new System.Action(this.OnstartBtnClicked);
            }
            // Base disposal runs last, after both click handlers have been detached.
            base.Dispose(disposing);
        }
    }
}
