/*
 * Wraps a given scene subtree in a view node that finds its named parts once, exposes them through
 * read-only properties and passes events both ways. The constructor copies the root's bounds,
 * adopts the root as a child and calls InitializeComponent. InitializeComponent finds each part by
 * name, starting from its parent part, throws ViewVerificationException at the first miss, and
 * then hooks the four buttons' Clicked events. Outbound, each paired method sends one fixed string
 * as a ParamEvent to a part's StateMachine, either through ContextMarshaller with this.Game or, in
 * the _Sync form with marshal false, directly. Inbound, clicks are logged and raised again as
 * public Action events, and Dispose detaches the click handlers before base disposal.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// Derives from Node and is itself the parent of the wrapped root. Subclasses read the parts
    /// through protected fields and can override the four protected virtual click handlers. Once
    /// the constructor returns, every field holds a found node, because any miss throws before
    /// construction completes.
    /// </summary>
    public class PopupsXpBlastPopupViewBase : Node {
        /// <summary>
        /// Root passed to the constructor and added as a child of this node there; the first lookup
        /// begins from it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Part named "Modes". Every other lookup starts from it or from a part below it, so a
        /// missing "Modes" fails before any other name is tried.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Text part found directly under _modes. Nothing in this class writes to it, so setting
        /// its text is left to callers through BoosterMultiplier.
        /// </summary>
        protected BitmapTextNode _boosterMultiplier;
        /// <summary>
        /// Found directly under _modes; its Clicked event is raised again as CloseBtnClicked, and
        /// Dispose removes that subscription.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Found under _modes by the name "getMoreBtn"; its clicks are raised again as
        /// getMoreBtnClicked.
        /// </summary>
        protected ButtonNode _getMoreBtn;
        /// <summary>
        /// First of two parallel groups under _modes. Its parts are held in the _xp_blast_0 fields
        /// together with _lowBooster, and _xp_blast_1 repeats the layout with _bigBooster.
        /// </summary>
        protected Node _xp_blast_0;
        /// <summary>
        /// Found under _xp_blast_0; it receives the "hours", "hour" and "minutes" events sent by
        /// the LowBooster_ methods.
        /// </summary>
        protected Node _lowBooster;
        /// <summary>
        /// Found by the name "XPBoosterDuration" starting from _lowBooster. The same name is looked
        /// up from _bigBooster for the other group, so the starting node is what keeps the two
        /// fields apart.
        /// </summary>
        protected BitmapTextNode _lowBoosterXPBoosterDuration;
        /// <summary>
        /// Receives "btn", "timer" and "empty" events. The name "contentController" also occurs in
        /// the second group.
        /// </summary>
        protected Node _xp_blast_0contentController;
        /// <summary>
        /// Text part under this group's contentController; no code in this class sets it.
        /// </summary>
        protected BitmapTextNode _xp_blast_0contentControllertimerTx;
        /// <summary>
        /// Activate button of the first group. Its clicks are raised again as
        /// xp_blast_0contentControlleractivateBtnClicked, and it also accepts "dis", "up" and the
        /// two click_sound events.
        /// </summary>
        protected ButtonNode _xp_blast_0contentControlleractivateBtn;
        /// <summary>
        /// Receives "indicator_show" and "indicator_hide"; its text child is held in the next
        /// field.
        /// </summary>
        protected Node _xp_blast_0indicator;
        protected BitmapTextNode _xp_blast_0indicatorindicatorTxt;
        /// <summary>
        /// Second group under _modes, found with the same child names as _xp_blast_0 except
        /// BigBooster in place of LowBooster.
        /// </summary>
        protected Node _xp_blast_1;
        /// <summary>
        /// Receives the "hours", "hour" and "minutes" events sent by the BigBooster_ methods.
        /// </summary>
        protected Node _bigBooster;
        /// <summary>
        /// Same scene name as _lowBoosterXPBoosterDuration, told apart only by starting the lookup
        /// from _bigBooster.
        /// </summary>
        protected BitmapTextNode _bigBoosterXPBoosterDuration;
        protected Node _xp_blast_1contentController;
        protected BitmapTextNode _xp_blast_1contentControllertimerTx;
        /// <summary>
        /// Second activate button; its clicks are raised again as
        /// xp_blast_1contentControlleractivateBtnClicked, separate from the first group's event.
        /// </summary>
        protected ButtonNode _xp_blast_1contentControlleractivateBtn;
        protected Node _xp_blast_1indicator;
        protected BitmapTextNode _xp_blast_1indicatorindicatorTxt;
        /// <summary>
        /// Returns the wrapped root, not this view node; the view is the root's parent.
        /// </summary>
        public Node SceneRoot {
            get { return _root;   }
        }
        /// <summary>
        /// Like every property here it has only a getter and returns whatever the protected field
        /// holds at call time, so a subclass that assigns a field changes what callers see.
        /// </summary>
        public Node Modes {
            get { return _modes;   }
        }
        public BitmapTextNode BoosterMultiplier {
            get { return _boosterMultiplier;   }
        }
        public ButtonNode CloseBtn {
            get { return _closeBtn;   }
        }
        public ButtonNode GetMoreBtn {
            get { return _getMoreBtn;   }
        }
        public Node Xp_blast_0 {
            get { return _xp_blast_0;   }
        }
        public Node LowBooster {
            get { return _lowBooster;   }
        }
        public BitmapTextNode LowBoosterXPBoosterDuration {
            get { return _lowBoosterXPBoosterDuration;   }
        }
        public Node Xp_blast_0contentController {
            get { return _xp_blast_0contentController;   }
        }
        public BitmapTextNode Xp_blast_0contentControllertimerTx {
            get { return _xp_blast_0contentControllertimerTx;   }
        }
        public ButtonNode Xp_blast_0contentControlleractivateBtn {
            get { return _xp_blast_0contentControlleractivateBtn;   }
        }
        public Node Xp_blast_0indicator {
            get { return _xp_blast_0indicator;   }
        }
        public BitmapTextNode Xp_blast_0indicatorindicatorTxt {
            get { return _xp_blast_0indicatorindicatorTxt;   }
        }
        public Node Xp_blast_1 {
            get { return _xp_blast_1;   }
        }
        public Node BigBooster {
            get { return _bigBooster;   }
        }
        public BitmapTextNode BigBoosterXPBoosterDuration {
            get { return _bigBoosterXPBoosterDuration;   }
        }
        public Node Xp_blast_1contentController {
            get { return _xp_blast_1contentController;   }
        }
        public BitmapTextNode Xp_blast_1contentControllertimerTx {
            get { return _xp_blast_1contentControllertimerTx;   }
        }
        public ButtonNode Xp_blast_1contentControlleractivateBtn {
            get { return _xp_blast_1contentControlleractivateBtn;   }
        }
        public Node Xp_blast_1indicator {
            get { return _xp_blast_1indicator;   }
        }
        public BitmapTextNode Xp_blast_1indicatorindicatorTxt {
            get { return _xp_blast_1indicatorindicatorTxt;   }
        }
        /// <summary>
        /// One logger shared by all instances; the Trace and Info calls throughout go to the name
        /// given here.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("PopupsXpBlastPopupViewBase");
        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read for the base
        /// constructor before the body runs; a null root throws NullReferenceException there.
        /// </summary>
        public PopupsXpBlastPopupViewBase (Node root) : base (root.Game, root.ContentManager) {
            Log.Trace ("Constructor", null);
            // Bounds are taken from the root before it is adopted, so the view covers the same
            // rectangle as its content.
            this.BoundingRect = root.BoundingRect;
            // The root becomes a child before the lookups, so if InitializeComponent throws, the
            // root is already attached to this partly built node.
            this.AddChild (root);
            // Runs last in the constructor, since it needs the root in place and throws on the
            // first missing part.
            InitializeComponent (root);
        }
        /// <summary>
        /// Only logs and defers to Node. The parts were already found in the constructor, so
        /// nothing here depends on them.
        /// </summary>
        protected override void OnInitialize () {
            Log.Trace ("OnInitialize", null);
            base.OnInitialize ();
        }
        /// <summary>
        /// Leaves the click subscriptions in place; they are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize () {
            Log.Trace ("OnDeinitialize", null);
            base.OnDeinitialize ();
        }
        /// <summary>
        /// Finds parts in a fixed order, each from a parent already found, and stops at the first
        /// null with a ViewVerificationException naming the field. Example: if "LowBooster" is
        /// missing, _modes, _boosterMultiplier, _closeBtn, _getMoreBtn and _xp_blast_0 are set,
        /// every later field stays null, and no Clicked handler is attached.
        /// </summary>
        private void InitializeComponent (Node root) {
            _root = root;
            // The only lookup that starts from _root; all others start at _modes or deeper.
            _modes = _root.BfSearch<Node> ("Modes");
            if (_modes == null)
                throw new ViewVerificationException ("Can not find field _modes");
            // Each string passed to BfSearch must match a node name in the scene. Renaming a node
            // there without changing the string here makes construction throw.
            _boosterMultiplier = _modes.BfSearch<BitmapTextNode> ("BoosterMultiplier");
            if (_boosterMultiplier == null)
                throw new ViewVerificationException ("Can not find field _boosterMultiplier");
            _closeBtn = _modes.BfSearch<ButtonNode> ("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException ("Can not find field _closeBtn");
            // The scene name starts lower-case here, unlike "CloseBtn", and the string is passed
            // exactly as written.
            _getMoreBtn = _modes.BfSearch<ButtonNode> ("getMoreBtn");
            if (_getMoreBtn == null)
                throw new ViewVerificationException ("Can not find field _getMoreBtn");
            _xp_blast_0 = _modes.BfSearch<Node> ("xp_blast_0");
            if (_xp_blast_0 == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_0");
            // Searched from _xp_blast_0 rather than _modes, so the group has to be found first.
            _lowBooster = _xp_blast_0.BfSearch<Node> ("LowBooster");
            if (_lowBooster == null)
                throw new ViewVerificationException ("Can not find field _lowBooster");
            _lowBoosterXPBoosterDuration = _lowBooster.BfSearch<BitmapTextNode> ("XPBoosterDuration");
            if (_lowBoosterXPBoosterDuration == null)
                throw new ViewVerificationException ("Can not find field _lowBoosterXPBoosterDuration");
            // The same name is used in the second group; starting from _xp_blast_0 is what ties
            // this field to the first group.
            _xp_blast_0contentController = _xp_blast_0.BfSearch<Node> ("contentController");
            if (_xp_blast_0contentController == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_0contentController");
            // timerTx and activateBtn are looked up from contentController, not directly from the
            // group node.
            _xp_blast_0contentControllertimerTx = _xp_blast_0contentController.BfSearch<BitmapTextNode> ("timerTx");
            if (_xp_blast_0contentControllertimerTx == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_0contentControllertimerTx");
            _xp_blast_0contentControlleractivateBtn = _xp_blast_0contentController.BfSearch<ButtonNode> ("activateBtn");
            if (_xp_blast_0contentControlleractivateBtn == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_0contentControlleractivateBtn");
            // indicator is looked up from the group itself, beside contentController rather than
            // under it.
            _xp_blast_0indicator = _xp_blast_0.BfSearch<Node> ("indicator");
            if (_xp_blast_0indicator == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_0indicator");
            _xp_blast_0indicatorindicatorTxt = _xp_blast_0indicator.BfSearch<BitmapTextNode> ("indicatorTxt");
            if (_xp_blast_0indicatorindicatorTxt == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_0indicatorindicatorTxt");
            // The second group starts again from _modes, and its inner lookups use the same names
            // as the first group's, apart from BigBooster.
            _xp_blast_1 = _modes.BfSearch<Node> ("xp_blast_1");
            if (_xp_blast_1 == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_1");
            _bigBooster = _xp_blast_1.BfSearch<Node> ("BigBooster");
            if (_bigBooster == null)
                throw new ViewVerificationException ("Can not find field _bigBooster");
            // Same name as the first group's duration text; the start node _bigBooster selects
            // this one.
            _bigBoosterXPBoosterDuration = _bigBooster.BfSearch<BitmapTextNode> ("XPBoosterDuration");
            if (_bigBoosterXPBoosterDuration == null)
                throw new ViewVerificationException ("Can not find field _bigBoosterXPBoosterDuration");
            // Starting from _xp_blast_1 keeps this contentController, and the timerTx and
            // activateBtn found under it, apart from the first group's.
            _xp_blast_1contentController = _xp_blast_1.BfSearch<Node> ("contentController");
            if (_xp_blast_1contentController == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_1contentController");
            _xp_blast_1contentControllertimerTx = _xp_blast_1contentController.BfSearch<BitmapTextNode> ("timerTx");
            if (_xp_blast_1contentControllertimerTx == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_1contentControllertimerTx");
            _xp_blast_1contentControlleractivateBtn = _xp_blast_1contentController.BfSearch<ButtonNode> ("activateBtn");
            if (_xp_blast_1contentControlleractivateBtn == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_1contentControlleractivateBtn");
            _xp_blast_1indicator = _xp_blast_1.BfSearch<Node> ("indicator");
            if (_xp_blast_1indicator == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_1indicator");
            _xp_blast_1indicatorindicatorTxt = _xp_blast_1indicator.BfSearch<BitmapTextNode> ("indicatorTxt");
            if (_xp_blast_1indicatorindicatorTxt == null)
                throw new ViewVerificationException ("Can not find field _xp_blast_1indicatorindicatorTxt");
            // Subscriptions come after every lookup, so a missing part leaves no handler attached.
            // The handlers are method groups of this instance, which lets Dispose remove the same
            // delegates.
            _closeBtn.Clicked += OnCloseBtnClicked;
            _getMoreBtn.Clicked += OngetMoreBtnClicked;
            _xp_blast_0contentControlleractivateBtn.Clicked += Onxp_blast_0contentControlleractivateBtnClicked;
            _xp_blast_1contentControlleractivateBtn.Clicked += Onxp_blast_1contentControlleractivateBtnClicked;
        }
        /// <summary>
        /// The log line is written on the calling thread. The delegate is then handed to
        /// ContextMarshaller.MarshalAsync, and whatever that call returns is discarded.
        /// </summary>
        public void Modes_hide () {
            Log.Info ("Sending event Modes hide", null);
            {
                // The lambda captures this, so _modes is read and the ParamEvent is built only
                // when ContextMarshaller invokes it, not when this method runs.
                ContextMarshaller.MarshalAsync (this.Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
            }
        }
        /// <summary>
        /// With marshal true, the event goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, the caller sends it directly and nothing is logged.
        /// </summary>
        public void Modes_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event Modes hide", null);
                ContextMarshaller.Marshal (this.Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
            } else {
                // SendEvent runs on the calling thread before this method returns; neither
                // ContextMarshaller nor this.Game is involved.
                _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide"));
            }
        }
        /// <summary>
        /// Counterpart of Modes_hide; the two differ only in the event string sent to _modes.
        /// </summary>
        public void Modes_show () {
            Log.Info ("Sending event Modes show", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
            }
        }
        /// <summary>
        /// Same three paths as Modes_hide_Sync, with "show" as the event string.
        /// </summary>
        public void Modes_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event Modes show", null);
                ContextMarshaller.Marshal (this.Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
            } else {
                _modes.StateMachine.SendEvent (new ParamEvent<string> ("show"));
            }
        }
        /// <summary>
        /// Sends "click_sound_play" to the close button's own state machine. That is separate from
        /// its Clicked event, which this class only listens to.
        /// </summary>
        public void CloseBtn_click_sound_play () {
            Log.Info ("Sending event CloseBtn click_sound_play", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            }
        }
        public void CloseBtn_click_sound_play_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event CloseBtn click_sound_play", null);
                ContextMarshaller.Marshal (this.Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            } else {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play"));
            }
        }
        /// <summary>
        /// "click_sound_default" counterpart. What either string does is decided by the button's
        /// state machine, not here.
        /// </summary>
        public void CloseBtn_click_sound_default () {
            Log.Info ("Sending event CloseBtn click_sound_default", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            }
        }
        public void CloseBtn_click_sound_default_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event CloseBtn click_sound_default", null);
                ContextMarshaller.Marshal (this.Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            } else {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default"));
            }
        }
        /// <summary>
        /// The same pair of sound events, aimed at _getMoreBtn instead of _closeBtn.
        /// </summary>
        public void getMoreBtn_click_sound_play () {
            Log.Info ("Sending event getMoreBtn click_sound_play", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _getMoreBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            }
        }
        public void getMoreBtn_click_sound_play_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event getMoreBtn click_sound_play", null);
                ContextMarshaller.Marshal (this.Game, () => _getMoreBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            } else {
                _getMoreBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play"));
            }
        }
        /// <summary>
        /// Default-sound counterpart for _getMoreBtn, sent through the same async path.
        /// </summary>
        public void getMoreBtn_click_sound_default () {
            Log.Info ("Sending event getMoreBtn click_sound_default", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _getMoreBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            }
        }
        public void getMoreBtn_click_sound_default_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event getMoreBtn click_sound_default", null);
                ContextMarshaller.Marshal (this.Game, () => _getMoreBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            } else {
                _getMoreBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default"));
            }
        }
        /// <summary>
        /// The LowBooster methods send "hours", "hour" or "minutes". This class never chooses among
        /// them and never writes LowBoosterXPBoosterDuration, so the caller picks the event to
        /// match the text it sets.
        /// </summary>
        public void LowBooster_hours () {
            Log.Info ("Sending event LowBooster hours", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("hours")));
            }
        }
        public void LowBooster_hours_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event LowBooster hours", null);
                ContextMarshaller.Marshal (this.Game, () => _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("hours")));
            } else {
                _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("hours"));
            }
        }
        /// <summary>
        /// Differs from LowBooster_hours only in the string, which is passed through unchanged.
        /// </summary>
        public void LowBooster_hour () {
            Log.Info ("Sending event LowBooster hour", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("hour")));
            }
        }
        public void LowBooster_hour_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event LowBooster hour", null);
                ContextMarshaller.Marshal (this.Game, () => _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("hour")));
            } else {
                _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("hour"));
            }
        }
        /// <summary>
        /// Third of the LowBooster events; sending one does not undo an earlier one in this class,
        /// which keeps no record of what was sent.
        /// </summary>
        public void LowBooster_minutes () {
            Log.Info ("Sending event LowBooster minutes", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("minutes")));
            }
        }
        public void LowBooster_minutes_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event LowBooster minutes", null);
                ContextMarshaller.Marshal (this.Game, () => _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("minutes")));
            } else {
                _lowBooster.StateMachine.SendEvent (new ParamEvent<string> ("minutes"));
            }
        }
        /// <summary>
        /// The first group's contentController takes "btn", "timer" or "empty". The caller picks
        /// one, and nothing here remembers which was sent last.
        /// </summary>
        public void xp_blast_0contentController_btn () {
            Log.Info ("Sending event xp_blast_0contentController btn", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("btn")));
            }
        }
        public void xp_blast_0contentController_btn_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentController btn", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("btn")));
            } else {
                _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("btn"));
            }
        }
        /// <summary>
        /// Same target as the "btn" method, with "timer" as the event string.
        /// </summary>
        public void xp_blast_0contentController_timer () {
            Log.Info ("Sending event xp_blast_0contentController timer", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("timer")));
            }
        }
        public void xp_blast_0contentController_timer_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentController timer", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("timer")));
            } else {
                _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("timer"));
            }
        }
        /// <summary>
        /// Same target again with "empty"; it does not touch timerTx or activateBtn directly.
        /// </summary>
        public void xp_blast_0contentController_empty () {
            Log.Info ("Sending event xp_blast_0contentController empty", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("empty")));
            }
        }
        public void xp_blast_0contentController_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentController empty", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("empty")));
            } else {
                _xp_blast_0contentController.StateMachine.SendEvent (new ParamEvent<string> ("empty"));
            }
        }
        /// <summary>
        /// "dis" and "up" go to the activate button's state machine. Nothing here detaches its
        /// Clicked handler, so whether a click is still raised is up to the button itself.
        /// </summary>
        public void xp_blast_0contentControlleractivateBtn_dis () {
            Log.Info ("Sending event xp_blast_0contentControlleractivateBtn dis", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
            }
        }
        public void xp_blast_0contentControlleractivateBtn_dis_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentControlleractivateBtn dis", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
            } else {
                _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis"));
            }
        }
        /// <summary>
        /// Counterpart of the "dis" method for the same button.
        /// </summary>
        public void xp_blast_0contentControlleractivateBtn_up () {
            Log.Info ("Sending event xp_blast_0contentControlleractivateBtn up", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
            }
        }
        public void xp_blast_0contentControlleractivateBtn_up_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentControlleractivateBtn up", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
            } else {
                _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("up"));
            }
        }
        /// <summary>
        /// Sound events for the first group's activate button, using the same strings as the close
        /// and get-more buttons.
        /// </summary>
        public void xp_blast_0contentControlleractivateBtn_click_sound_play () {
            Log.Info ("Sending event xp_blast_0contentControlleractivateBtn click_sound_play", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            }
        }
        public void xp_blast_0contentControlleractivateBtn_click_sound_play_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentControlleractivateBtn click_sound_play", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            } else {
                _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play"));
            }
        }
        public void xp_blast_0contentControlleractivateBtn_click_sound_default () {
            Log.Info ("Sending event xp_blast_0contentControlleractivateBtn click_sound_default", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            }
        }
        public void xp_blast_0contentControlleractivateBtn_click_sound_default_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0contentControlleractivateBtn click_sound_default", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            } else {
                _xp_blast_0contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default"));
            }
        }
        /// <summary>
        /// indicator_show and indicator_hide are sent to the indicator node, not to its text part.
        /// </summary>
        public void xp_blast_0indicator_indicator_show () {
            Log.Info ("Sending event xp_blast_0indicator indicator_show", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_show")));
            }
        }
        public void xp_blast_0indicator_indicator_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0indicator indicator_show", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_show")));
            } else {
                _xp_blast_0indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_show"));
            }
        }
        public void xp_blast_0indicator_indicator_hide () {
            Log.Info ("Sending event xp_blast_0indicator indicator_hide", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_0indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_hide")));
            }
        }
        public void xp_blast_0indicator_indicator_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_0indicator indicator_hide", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_0indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_hide")));
            } else {
                _xp_blast_0indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_hide"));
            }
        }
        /// <summary>
        /// The BigBooster methods mirror the LowBooster ones, sending the same three strings to
        /// _bigBooster.
        /// </summary>
        public void BigBooster_hours () {
            Log.Info ("Sending event BigBooster hours", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("hours")));
            }
        }
        public void BigBooster_hours_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event BigBooster hours", null);
                ContextMarshaller.Marshal (this.Game, () => _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("hours")));
            } else {
                _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("hours"));
            }
        }
        public void BigBooster_hour () {
            Log.Info ("Sending event BigBooster hour", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("hour")));
            }
        }
        public void BigBooster_hour_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event BigBooster hour", null);
                ContextMarshaller.Marshal (this.Game, () => _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("hour")));
            } else {
                _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("hour"));
            }
        }
        public void BigBooster_minutes () {
            Log.Info ("Sending event BigBooster minutes", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("minutes")));
            }
        }
        public void BigBooster_minutes_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event BigBooster minutes", null);
                ContextMarshaller.Marshal (this.Game, () => _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("minutes")));
            } else {
                _bigBooster.StateMachine.SendEvent (new ParamEvent<string> ("minutes"));
            }
        }
        /// <summary>
        /// The second group's contentController takes the same strings as the first group's; the
        /// two groups are driven independently.
        /// </summary>
        public void xp_blast_1contentController_btn () {
            Log.Info ("Sending event xp_blast_1contentController btn", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("btn")));
            }
        }
        public void xp_blast_1contentController_btn_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentController btn", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("btn")));
            } else {
                _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("btn"));
            }
        }
        public void xp_blast_1contentController_timer () {
            Log.Info ("Sending event xp_blast_1contentController timer", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("timer")));
            }
        }
        public void xp_blast_1contentController_timer_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentController timer", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("timer")));
            } else {
                _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("timer"));
            }
        }
        public void xp_blast_1contentController_empty () {
            Log.Info ("Sending event xp_blast_1contentController empty", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("empty")));
            }
        }
        public void xp_blast_1contentController_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentController empty", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("empty")));
            } else {
                _xp_blast_1contentController.StateMachine.SendEvent (new ParamEvent<string> ("empty"));
            }
        }
        /// <summary>
        /// "dis" for the second activate button; it leaves the first group's button untouched.
        /// </summary>
        public void xp_blast_1contentControlleractivateBtn_dis () {
            Log.Info ("Sending event xp_blast_1contentControlleractivateBtn dis", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
            }
        }
        public void xp_blast_1contentControlleractivateBtn_dis_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentControlleractivateBtn dis", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
            } else {
                _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis"));
            }
        }
        /// <summary>
        /// "up" for the second activate button, through the same three paths as the other events.
        /// </summary>
        public void xp_blast_1contentControlleractivateBtn_up () {
            Log.Info ("Sending event xp_blast_1contentControlleractivateBtn up", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
            }
        }
        public void xp_blast_1contentControlleractivateBtn_up_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentControlleractivateBtn up", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
            } else {
                _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("up"));
            }
        }
        /// <summary>
        /// Sound events for the second activate button, with the same strings as for the first.
        /// </summary>
        public void xp_blast_1contentControlleractivateBtn_click_sound_play () {
            Log.Info ("Sending event xp_blast_1contentControlleractivateBtn click_sound_play", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            }
        }
        public void xp_blast_1contentControlleractivateBtn_click_sound_play_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentControlleractivateBtn click_sound_play", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play")));
            } else {
                _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_play"));
            }
        }
        public void xp_blast_1contentControlleractivateBtn_click_sound_default () {
            Log.Info ("Sending event xp_blast_1contentControlleractivateBtn click_sound_default", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            }
        }
        public void xp_blast_1contentControlleractivateBtn_click_sound_default_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1contentControlleractivateBtn click_sound_default", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default")));
            } else {
                _xp_blast_1contentControlleractivateBtn.StateMachine.SendEvent (new ParamEvent<string> ("click_sound_default"));
            }
        }
        /// <summary>
        /// Indicator events for the second group, sent to _xp_blast_1indicator only.
        /// </summary>
        public void xp_blast_1indicator_indicator_show () {
            Log.Info ("Sending event xp_blast_1indicator indicator_show", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_show")));
            }
        }
        public void xp_blast_1indicator_indicator_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1indicator indicator_show", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_show")));
            } else {
                _xp_blast_1indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_show"));
            }
        }
        public void xp_blast_1indicator_indicator_hide () {
            Log.Info ("Sending event xp_blast_1indicator indicator_hide", null);
            {
                ContextMarshaller.MarshalAsync (this.Game, () => _xp_blast_1indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_hide")));
            }
        }
        public void xp_blast_1indicator_indicator_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ("Sending event xp_blast_1indicator indicator_hide", null);
                ContextMarshaller.Marshal (this.Game, () => _xp_blast_1indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_hide")));
            } else {
                _xp_blast_1indicator.StateMachine.SendEvent (new ParamEvent<string> ("indicator_hide"));
            }
        }
        /// <summary>
        /// Raised from OnCloseBtnClicked. The handler invokes subscribers directly, so they run on
        /// whatever thread raises the button's Clicked event.
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Protected virtual and subscribed in InitializeComponent: an override that skips
        /// base.OnCloseBtnClicked stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked () {
            Log.Info ("CloseBtnClicked", null);
            {
                // With no subscribers the null-conditional call does nothing, but the click has
                // already been logged.
                CloseBtnClicked?.Invoke ();
            }
        }
        /// <summary>
        /// Same relay for the get-more button; the event name keeps the lower-case start of the
        /// scene name.
        /// </summary>
        public event Action getMoreBtnClicked;
        protected virtual void OngetMoreBtnClicked () {
            Log.Info ("getMoreBtnClicked", null);
            {
                getMoreBtnClicked?.Invoke ();
            }
        }
        /// <summary>
        /// The two activate buttons raise separate events, so a listener can tell which group was
        /// clicked.
        /// </summary>
        public event Action xp_blast_0contentControlleractivateBtnClicked;
        protected virtual void Onxp_blast_0contentControlleractivateBtnClicked () {
            Log.Info ("xp_blast_0contentControlleractivateBtnClicked", null);
            {
                xp_blast_0contentControlleractivateBtnClicked?.Invoke ();
            }
        }
        /// <summary>
        /// Relay for the second group's activate button, with the same override rule as the other
        /// handlers.
        /// </summary>
        public event Action xp_blast_1contentControlleractivateBtnClicked;
        protected virtual void Onxp_blast_1contentControlleractivateBtnClicked () {
            Log.Info ("xp_blast_1contentControlleractivateBtnClicked", null);
            {
                xp_blast_1contentControlleractivateBtnClicked?.Invoke ();
            }
        }
        /// <summary>
        /// Detaches this instance's click handlers so the buttons no longer call into the view,
        /// then lets Node dispose the rest.
        /// </summary>
        protected override void Dispose (bool disposing) {
            Log.Trace ("Dispose", null);
            // Fields stay null when the lookup stopped early, so each removal is guarded.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_getMoreBtn != null)
                _getMoreBtn.Clicked -= OngetMoreBtnClicked;
            if (_xp_blast_0contentControlleractivateBtn != null)
                _xp_blast_0contentControlleractivateBtn.Clicked -= Onxp_blast_0contentControlleractivateBtnClicked;
            if (_xp_blast_1contentControlleractivateBtn != null)
                _xp_blast_1contentControlleractivateBtn.Clicked -= Onxp_blast_1contentControlleractivateBtnClicked;
            // Runs after the handlers are detached, so none of them is still attached while base
            // disposal runs.
            base.Dispose (disposing);
        }
    }
}
