/*
 * Wraps a loaded popup scene tree in a view node, finds three named buttons inside it, turns their
 * clicks into public events, and lets callers send named string events to each button's state
 * machine. The constructor copies the root's bounds, adds the root as a child and then runs
 * InitializeComponent, which throws ViewVerificationException if any button is missing. Each
 * command has two forms. The plain form goes through ContextMarshaller.MarshalAsync against the
 * view's Game. The _Sync form uses ContextMarshaller.Marshal, or with marshal set to false sends
 * directly. Dispose removes the click handlers before handing off to the base class.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;
    using Pulse.Components;
    using Pulse.Scene;
    using System;
    using Solrivex.Common.View;
    using Pulse.Events;
    using Pulse;
    public class PopupsPopupsInAppInboxViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance and named after the class, so trace and info
        /// lines from all popups of this type appear under one name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsInAppInboxViewBase));

        /// <summary>
        /// The button fields are assigned only in InitializeComponent, and the public getters
        /// return them without any checks.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoButton;
        protected ButtonNode _okButton;

        public Node SceneRoot 
        {
            get {
                return _root;
            }
        }
        public ButtonNode CloseBtn 
        {
            get {
                return _closeBtn;
            }
        }
        public ButtonNode InfoButton 
        {
            get {
                return _infoButton;
            }
        }
        public ButtonNode OkButton 
        {
            get {
                return _okButton;
            }
        }

        /// <summary>
        /// These events are raised from the protected On...Clicked methods, which are hooked to the
        /// buttons' Clicked events. A subclass that overrides one of those methods without calling
        /// base stops the matching event from firing.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action InfoButtonClicked;
        public event Action OkButtonClicked;

        /// <summary>
        /// The view takes the root's bounds and makes the root its own child.
        /// </summary>
        public PopupsPopupsInAppInboxViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view takes the rectangle of the tree it wraps, so the view and its child cover
            // the same area.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // InitializeComponent runs after AddChild, so if it throws, the root is already
            // attached as this node's child when construction fails.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize ();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize ();
        }     

        /// <summary>
        /// Buttons are looked up by property name, so the scene must hold ButtonNodes named exactly
        /// "CloseBtn", "InfoButton" and "OkButton". Handlers are attached only after all three are
        /// found, so a failed lookup leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>(nameof(CloseBtn));
            if (_closeBtn == null) {
                throw new ViewVerificationException("Can not find field _closeBtn" );
            }
            _infoButton = _root.BfSearch<ButtonNode>(nameof(InfoButton));
            if (_infoButton == null) {
                throw new ViewVerificationException("Can not find field _infoButton" );
            }
            _okButton = _root.BfSearch<ButtonNode>(nameof(OkButton));
            if (_okButton == null) {
                throw new ViewVerificationException("Can not find field _okButton" );
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _infoButton.Clicked += OnInfoButtonClicked;
            _okButton.Clicked += OnOkButtonClicked;
        }
        /// <summary>
        /// Sends the string event "hide" to the close button's state machine through
        /// ContextMarshaller.MarshalAsync on this view's Game. The closure reads _closeBtn when it
        /// runs, not when it is queued. Every button and event pair below follows this same shape.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal true, this goes through ContextMarshaller.Marshal instead of MarshalAsync.
        /// With false, the event is sent on the calling thread and no log line is written.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// click_sound_play and click_sound_default exist for all three buttons, while hide and up
        /// exist only for CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        public void InfoButton_click_sound_play()
        {
            Log.Info("Sending event InfoButton click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _infoButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void InfoButton_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event InfoButton click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _infoButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _infoButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void InfoButton_click_sound_default()
        {
            Log.Info("Sending event InfoButton click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _infoButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void InfoButton_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event InfoButton click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _infoButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _infoButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        public void OkButton_click_sound_play()
        {
            Log.Info("Sending event OkButton click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void OkButton_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event OkButton click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _okButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _okButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void OkButton_click_sound_default()
        {
            Log.Info("Sending event OkButton click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _okButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void OkButton_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event OkButton click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _okButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _okButton.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The null check covers the case where nobody has subscribed. Then only the log line is
        /// written. Otherwise every subscriber runs in order on whatever thread raised Clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked ()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }

        protected virtual void OnInfoButtonClicked ()
        {
            Log.Info("InfoButtonClicked");
            if (InfoButtonClicked != null)
                InfoButtonClicked();
        }

        protected virtual void OnOkButtonClicked ()
        {
            Log.Info("OkButtonClicked");
            if (OkButtonClicked != null)
                OkButtonClicked();
        }

        /// <summary>
        /// Each field is checked because InitializeComponent may have thrown before assigning it.
        /// Unsubscribing keeps the buttons from calling back into this view after disposal, and it
        /// happens before base.Dispose tears down the node.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            if (_infoButton != null)
                _infoButton.Clicked -= OnInfoButtonClicked;

            if (_okButton != null)
                _okButton.Clicked -= OnOkButtonClicked;

            base.Dispose (disposing);
        }
    }
}
