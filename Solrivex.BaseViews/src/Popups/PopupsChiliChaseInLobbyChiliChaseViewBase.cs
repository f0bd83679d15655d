/*
 * Wraps a loaded scene subtree as a view for the lobby chili chase popup. Construction adopts the
 * given root node, looks up each named child it needs, and throws if any is missing, so a finished
 * instance always holds every reference. Callers drive the look by sending string events to the
 * ChiliChaseStates node or the info button through paired methods, one through Game.MarshalAsync
 * and one through Game.Marshal or a direct call. Clicks on the info button come back out as the
 * InfoBtnClicked event until Dispose unhooks the handler.
 */
using System;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// Generated-style base class that subclasses extend with behaviour, overriding
    /// OnInfoBtnClicked or the lifecycle hooks and calling the public event senders.
    /// </summary>
    public class PopupsChiliChaseInLobbyChiliChaseViewBase : Node {
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Parent of every other looked-up node, and the target of the mild, medium, hot, empty and
        /// hide events.
        /// </summary>
        protected Pulse.Scene.Node _chiliChaseStates;
        protected Pulse.Scene.ButtonNode _infoBtn;
        protected Pulse.Scene.BitmapTextNode _roundNumberTxt;
        protected Pulse.Scene.BitmapTextNode _prizeTxt;
        protected Pulse.Scene.BitmapTextNode _timerTxt;
        /// <summary>
        /// The three progress bars are only located and exposed here; nothing in this class sets
        /// their values.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _mildProgress;
        protected Pulse.Scene.ProgressBarNode _mediumProgress;
        protected Pulse.Scene.ProgressBarNode _hotProgress;
        
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node ChiliChaseStates { get { return _chiliChaseStates; } }
        public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
        public Pulse.Scene.BitmapTextNode RoundNumberTxt { get { return _roundNumberTxt; } }
        public Pulse.Scene.BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public Pulse.Scene.ProgressBarNode MildProgress { get { return _mildProgress; } }
        public Pulse.Scene.ProgressBarNode MediumProgress { get { return _mediumProgress; } }
        public Pulse.Scene.ProgressBarNode HotProgress { get { return _hotProgress; } }
        
        
        /// <summary>
        /// Raised from OnInfoBtnClicked; with no subscribers a click is only logged.
        /// </summary>
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// Takes ownership of root by adding it as a child, so root must not already be placed
        /// elsewhere in a way that conflicts with being re-parented.
        /// </summary>
        public PopupsChiliChaseInLobbyChiliChaseViewBase(Pulse.Scene.Node root) : 
                base(root.Game, root.ContentManager) {
            
            Log.Trace("Constructor");
            
            // Copied before AddChild so this wrapper covers the same area as the content it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            // Runs last so a missing node throws only after root is attached; the constructor then
            // fails and no half-built view is returned.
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
        /// A static initializer, so the logger exists before the first constructor call logs
        /// "Constructor".
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsChiliChaseInLobbyChiliChaseViewBase");
        
        /// <summary>
        /// ChiliChaseStates is searched from root, but every other name is searched beneath
        /// ChiliChaseStates, so all those nodes must be its descendants. Names are matched as
        /// written, including the lowercase "mildProgress", "mediumProgress" and "hotProgress".
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _chiliChaseStates = _root.BfSearch<Pulse.Scene.Node>("ChiliChaseStates");
            if( _chiliChaseStates == null ) {
                throw new ViewVerificationException("Can not find field _chiliChaseStates");
            }
            _infoBtn = _chiliChaseStates.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
            if( _infoBtn == null ) {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            _roundNumberTxt = _chiliChaseStates.BfSearch<Pulse.Scene.BitmapTextNode>("RoundNumberTxt");
            if( _roundNumberTxt == null ) {
                throw new ViewVerificationException("Can not find field _roundNumberTxt");
            }
            _prizeTxt = _chiliChaseStates.BfSearch<Pulse.Scene.BitmapTextNode>("PrizeTxt");
            if( _prizeTxt == null ) {
                throw new ViewVerificationException("Can not find field _prizeTxt");
            }
            _timerTxt = _chiliChaseStates.BfSearch<Pulse.Scene.BitmapTextNode>("TimerTxt");
            if( _timerTxt == null ) {
                throw new ViewVerificationException("Can not find field _timerTxt");
            }
            _mildProgress = _chiliChaseStates.BfSearch<Pulse.Scene.ProgressBarNode>("mildProgress");
            if( _mildProgress == null ) {
                throw new ViewVerificationException("Can not find field _mildProgress");
            }
            _mediumProgress = _chiliChaseStates.BfSearch<Pulse.Scene.ProgressBarNode>("mediumProgress");
            if( _mediumProgress == null ) {
                throw new ViewVerificationException("Can not find field _mediumProgress");
            }
            _hotProgress = _chiliChaseStates.BfSearch<Pulse.Scene.ProgressBarNode>("hotProgress");
            if( _hotProgress == null ) {
                throw new ViewVerificationException("Can not find field _hotProgress");
            }
            
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        /// <summary>
        /// Fire-and-forget form: the event is handed to Game.MarshalAsync and the method returns
        /// without sending it itself.
        /// </summary>
        public void ChiliChaseStates_mild() {
            Log.Info("Sending event ChiliChaseStates mild");
            // Copying the field to a local means the lambda captures that node rather than reading
            // the field again when it later runs.
            var state = _chiliChaseStates;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("mild")));
        }
        
        /// <summary>
        /// With marshal true the send goes through Game.Marshal; with marshal false it is sent on
        /// the calling thread with no log line, so that path suits callers already where the state
        /// machine may be touched.
        /// </summary>
        public void ChiliChaseStates_mild_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChiliChaseStates mild");
                var state = _chiliChaseStates;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("mild")));
            }
            else {
                var state = _chiliChaseStates;
                state.StateMachine.SendEvent(new ParamEvent<string>("mild"));
            }
        }
        
        public void ChiliChaseStates_medium() {
            Log.Info("Sending event ChiliChaseStates medium");
            var state = _chiliChaseStates;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("medium")));
        }
        
        public void ChiliChaseStates_medium_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChiliChaseStates medium");
                var state = _chiliChaseStates;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("medium")));
            }
            else {
                var state = _chiliChaseStates;
                state.StateMachine.SendEvent(new ParamEvent<string>("medium"));
            }
        }
        
        public void ChiliChaseStates_hot() {
            Log.Info("Sending event ChiliChaseStates hot");
            var state = _chiliChaseStates;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("hot")));
        }
        
        public void ChiliChaseStates_hot_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChiliChaseStates hot");
                var state = _chiliChaseStates;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("hot")));
            }
            else {
                var state = _chiliChaseStates;
                state.StateMachine.SendEvent(new ParamEvent<string>("hot"));
            }
        }
        
        public void ChiliChaseStates_empty() {
            Log.Info("Sending event ChiliChaseStates empty");
            var state = _chiliChaseStates;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        
        public void ChiliChaseStates_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChiliChaseStates empty");
                var state = _chiliChaseStates;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else {
                var state = _chiliChaseStates;
                state.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        
        public void ChiliChaseStates_hide() {
            Log.Info("Sending event ChiliChaseStates hide");
            var state = _chiliChaseStates;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void ChiliChaseStates_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChiliChaseStates hide");
                var state = _chiliChaseStates;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                var state = _chiliChaseStates;
                state.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Same async and sync pattern as the state events, but the click_sound_play and
        /// click_sound_default events go to the button's own state machine, not to
        /// ChiliChaseStates.
        /// </summary>
        public void InfoBtn_click_sound_play() {
            Log.Info("Sending event InfoBtn click_sound_play");
            var state = _infoBtn;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void InfoBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event InfoBtn click_sound_play");
                var state = _infoBtn;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                var state = _infoBtn;
                state.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void InfoBtn_click_sound_default() {
            Log.Info("Sending event InfoBtn click_sound_default");
            var state = _infoBtn;
            Game.MarshalAsync(() => state.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void InfoBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event InfoBtn click_sound_default");
                var state = _infoBtn;
                Game.Marshal(() => state.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                var state = _infoBtn;
                state.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Subscribed in InitializeComponent. An override that does not call base stops
        /// InfoBtnClicked from being raised.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            // The null check keeps a click with no subscribers from throwing.
            if (InfoBtnClicked != null) {
                InfoBtnClicked();
            }
        }
        
        /// <summary>
        /// Removes the click subscription before the base disposal, so the button no longer calls
        /// back into this view.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // The null check skips unsubscribing when _infoBtn was never assigned.
            if( _infoBtn != null ) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
