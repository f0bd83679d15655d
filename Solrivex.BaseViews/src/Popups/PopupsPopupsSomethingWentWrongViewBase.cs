/*
 * Binds a popup scene with three buttons and a label to a view node, turning button clicks into C#
 * events and turning method calls into named events for each button's state machine. The
 * constructor resolves every node by name, failing fast with ViewVerificationException, then
 * subscribes to the three Clicked events; Dispose removes those subscriptions. Each outgoing event
 * has a fire-and-forget form that goes through ContextMarshaller.MarshalAsync and a _Sync form
 * that can either use ContextMarshaller.Marshal or send directly on the caller's thread.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    public class PopupsPopupsSomethingWentWrongViewBase : Pulse.Scene.Node {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _supportBtn;
        protected Pulse.Scene.ButtonNode _tryAgainBtn;
        /// <summary>
        /// Resolved inside _tryAgainBtn rather than _root, so this is the label belonging to that
        /// button.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _btnName;
        protected Pulse.Scene.ButtonNode _closeBtn;
        public Pulse.Scene.Node SceneRoot { get => _root;}
        public Pulse.Scene.ButtonNode SupportBtn { get => _supportBtn;}
        public Pulse.Scene.ButtonNode TryAgainBtn { get => _tryAgainBtn;}
        public Pulse.Scene.BitmapTextNode BtnName { get => _btnName;}
        public Pulse.Scene.ButtonNode CloseBtn { get => _closeBtn;}
        /// <summary>
        /// Raised from the matching On...Clicked handler with no arguments; having no subscriber is
        /// allowed and only logs the click.
        /// </summary>
        public event Action SupportBtnClicked;
        public event Action TryAgainBtnClicked;
        public event Action CloseBtnClicked;
        /// <summary>
        /// root must be non-null because its Game and ContentManager go to the base constructor;
        /// all lookups and subscriptions happen before the constructor returns.
        /// </summary>
        public PopupsPopupsSomethingWentWrongViewBase (Pulse.Scene.Node root) : base (root.Game, root.ContentManager) {
            Log.Trace ("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild (root);
            this.InitializeComponent (root);
        }
        protected override void OnInitialize () {
            Log.Trace ("OnInitialize");
            base.OnInitialize ();
        }
        protected override void OnDeinitialize () {
            Log.Trace ("OnDeinitialize");
            base.OnDeinitialize ();
        }
        private void InitializeComponent (Pulse.Scene.Node root) {
            _root = root;
            // Every lookup runs before any Clicked subscription, so a missing node throws before
            // this view has attached a handler to any button.
            _supportBtn = _root.BfSearch<Pulse.Scene.ButtonNode> ("SupportBtn");
            if (_supportBtn == null)
                throw new ViewVerificationException ("Can not find field _supportBtn");
            _tryAgainBtn = _root.BfSearch<Pulse.Scene.ButtonNode> ("TryAgainBtn");
            if (_tryAgainBtn == null)
                throw new ViewVerificationException ("Can not find field _tryAgainBtn");
            // The search starts at _tryAgainBtn, so this line depends on _tryAgainBtn being
            // resolved first; a "BtnName" node elsewhere in the scene does not satisfy it.
            _btnName = _tryAgainBtn.BfSearch<Pulse.Scene.BitmapTextNode> ("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException ("Can not find field _btnName");
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode> ("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException ("Can not find field _closeBtn");
            // These subscriptions are the only link from button clicks to the public events;
            // Dispose undoes exactly these three.
            _supportBtn.Clicked += this.OnSupportBtnClicked;
            _tryAgainBtn.Clicked += this.OnTryAgainBtnClicked;
            _closeBtn.Clicked += this.OnCloseBtnClicked;
        }

        /// <summary>
        /// Builds a ParamEvent carrying the name "click_sound_play" and hands the send to
        /// ContextMarshaller.MarshalAsync with Game; this method does not wait for the state
        /// machine to handle it.
        /// </summary>
        public void SupportBtn_click_sound_play () {
            Log.Info ("Sending event SupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync (Game, () => _supportBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play")));
        }
        /// <summary>
        /// With marshal true (the default) the send goes through ContextMarshaller.Marshal with
        /// Game and is logged; with false it runs immediately on the calling thread and writes no
        /// log line.
        /// </summary>
        public void SupportBtn_click_sound_play_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event SupportBtn click_sound_play");
                ContextMarshaller.Marshal (Game, () => _supportBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play")));
            }
            else {
                // Passing marshal false is meant for callers already on the context that Marshal
                // would target, since no switch happens here.
                _supportBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play"));
            }
        }
        public void SupportBtn_click_sound_default () {
            Log.Info ("Sending event SupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync (Game, () => _supportBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default")));
        }
        public void SupportBtn_click_sound_default_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event SupportBtn click_sound_default");
                ContextMarshaller.Marshal (Game, () => _supportBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default")));
            }
            else {
                _supportBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default"));
            }
        }
        public void TryAgainBtn_click_sound_play () {
            Log.Info ("Sending event TryAgainBtn click_sound_play");
            ContextMarshaller.MarshalAsync (Game, () => _tryAgainBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play")));
        }
        public void TryAgainBtn_click_sound_play_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event TryAgainBtn click_sound_play");
                ContextMarshaller.Marshal (Game, () => _tryAgainBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play")));
            }
            else {
                _tryAgainBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play"));
            }
        }
        public void TryAgainBtn_click_sound_default () {
            Log.Info ("Sending event TryAgainBtn click_sound_default");
            ContextMarshaller.MarshalAsync (Game, () => _tryAgainBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default")));
        }
        public void TryAgainBtn_click_sound_default_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event TryAgainBtn click_sound_default");
                ContextMarshaller.Marshal (Game, () => _tryAgainBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default")));
            }
            else {
                _tryAgainBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default"));
            }
        }
        /// <summary>
        /// "hide" is sent to the close button's state machine by name only; what it does depends on
        /// the states defined there.
        /// </summary>
        public void CloseBtn_hide () {
            Log.Info ("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("hide")));
        }
        public void CloseBtn_hide_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event CloseBtn hide");
                ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("hide")));
            }
            else {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("hide"));
            }
        }
        /// <summary>
        /// Same fire-and-forget shape as the other senders, only the event name "up" differs.
        /// </summary>
        public void CloseBtn_up () {
            Log.Info ("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("up")));
        }
        public void CloseBtn_up_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event CloseBtn up");
                ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("up")));
            }
            else {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("up"));
            }
        }
        public void CloseBtn_click_sound_play () {
            Log.Info ("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default () {
            Log.Info ("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync (bool marshal=true) {
            if (marshal){
                Log.Info ("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default")));
            }
            else {
                _closeBtn.StateMachine.SendEvent (new ParamEvent<String> ("click_sound_default"));
            }
        }
        /// <summary>
        /// Handles _supportBtn.Clicked: logs, then raises SupportBtnClicked if it has subscribers;
        /// an override that skips base stops the event from reaching them.
        /// </summary>
        protected virtual void OnSupportBtnClicked () {
            Log.Info ("SupportBtnClicked");
            if (SupportBtnClicked != null) {
                SupportBtnClicked ();
            }
        }
        /// <summary>
        /// Handles _tryAgainBtn.Clicked the same way, raising TryAgainBtnClicked only when
        /// something has subscribed.
        /// </summary>
        protected virtual void OnTryAgainBtnClicked () {
            Log.Info ("TryAgainBtnClicked");
            if (TryAgainBtnClicked != null) {
                TryAgainBtnClicked ();
            }
        }
        /// <summary>
        /// Handles _closeBtn.Clicked and forwards it to CloseBtnClicked subscribers; with none, the
        /// click is only logged.
        /// </summary>
        protected virtual void OnCloseBtnClicked () {
            Log.Info ("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked ();
            }
        }

        /// <summary>
        /// The null checks let Dispose run after a constructor that threw partway, when some button
        /// fields were never assigned; the handlers are removed before base.Dispose runs.
        /// </summary>
        protected override void Dispose (bool disposing) {
            Log.Trace ("Dispose");
            if (_supportBtn!=null)_supportBtn.Clicked -= this.OnSupportBtnClicked;
            if (_tryAgainBtn!=null)_tryAgainBtn.Clicked -= this.OnTryAgainBtnClicked;
            if (_closeBtn!=null)_closeBtn.Clicked -= this.OnCloseBtnClicked;
            base.Dispose (disposing);
        }
        /// <summary>
        /// One logger is shared by all instances, under a fixed name that matches the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("PopupsPopupsSomethingWentWrongViewBase", null);
    }
}
