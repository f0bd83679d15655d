/*
 * Wraps an already loaded scene node tree as a popup view. The constructor copies the root's
 * bounds, attaches the root as a child, then finds named descendants breadth-first and throws if
 * any is missing. Clicks on the three buttons pass through protected virtual handlers that raise
 * public Action events, and Dispose detaches those handlers. The remaining public methods send
 * fixed string events to the state machines of BoosterTime, CloseBtn or OkBtn, either through
 * Game.MarshalAsync, through Game.Marshal, or by calling the state machine directly.
 */
#pragma warning disable 1591
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationXPInboxViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance; lifecycle steps log at Trace level, while sent
        /// events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationXPInboxViewBase");
        
        /// <summary>
        /// Set once in InitializeComponent to the node passed to the constructor; every other field
        /// below is looked up beneath it.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected Node _boosterTime;
        /// <summary>
        /// Unlike the other fields, this one is searched under _boosterTime rather than _root, so
        /// the text node must sit inside the BoosterTime subtree.
        /// </summary>
        protected BitmapTextNode _xPBoosterDuration;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        
        /// <summary>
        /// Returns the same node given to the constructor, which is also a child of this view after
        /// construction.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public BitmapTextNode CompensationText
        {
            get
            {
                return _compensationText;
            }
        }
        
        public Node BoosterTime
        {
            get
            {
                return _boosterTime;
            }
        }
        
        public BitmapTextNode XPBoosterDuration
        {
            get
            {
                return _xPBoosterDuration;
            }
        }
        
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }
        
        public ButtonNode InfoBtn
        {
            get
            {
                return _infoBtn;
            }
        }
        

        /// <summary>
        /// Raised only from the matching On…Clicked handler; if nothing has subscribed, the handler
        /// just logs.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        

        /// <summary>
        /// root.Game is read in the base call before the body runs, so a null root throws
        /// NullReferenceException before any logging. Because AddChild runs before
        /// InitializeComponent, a failed lookup still leaves root attached when the exception
        /// leaves the constructor.
        /// </summary>
        public PopupsCompensationCompensationXPInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Copies the root's rectangle so this wrapper covers exactly the area of the tree it
            // hosts.
            BoundingRect = root.BoundingRect;
            
            AddChild(root);
            InitializeComponent(root);
        }
        
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }
        
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Each lookup matches by type and name, and a miss throws ViewVerificationException naming
        /// the field. Fields found before the miss stay assigned. The Clicked handlers are attached
        /// only after all six lookups succeed, so a view that failed verification never subscribes
        /// to any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
                 throw new ViewVerificationException("Can not find field _compensationText");
            _boosterTime = _root.BfSearch<Node>("BoosterTime");
            if (_boosterTime == null)
                 throw new ViewVerificationException("Can not find field _boosterTime");
            _xPBoosterDuration = _boosterTime.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null)
                 throw new ViewVerificationException("Can not find field _xPBoosterDuration");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                 throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                 throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                 throw new ViewVerificationException("Can not find field _infoBtn");
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
            
        }
        

        /// <summary>
        /// The return value of MarshalAsync is discarded, so this method does not wait for the
        /// event to be sent. A new ParamEvent is created each time the lambda runs.
        /// </summary>
        public void BoosterTime_hours()
        {
            Log.Info("Sending event BoosterTime hours");
        
            this.Game.MarshalAsync(() =>
            {_boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
        }
        
        /// <summary>
        /// With marshal true, the method logs and routes the send through Game.Marshal. With false,
        /// it skips both the log and marshaling and calls the state machine directly on the
        /// caller's thread.
        /// </summary>
        public void BoosterTime_hours_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterTime hours");
            
                this.Game.Marshal(() =>
                {_boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours"));});
            }
            else
            {
            
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        
        /// <summary>
        /// "hour" is a separate event string from "hours"; the state machine reacts only to the
        /// exact spelling it defines.
        /// </summary>
        public void BoosterTime_hour()
        {
            Log.Info("Sending event BoosterTime hour");
        
            this.Game.MarshalAsync(() =>
            {_boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour"));});
        }
        
        public void BoosterTime_hour_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterTime hour");
            
                this.Game.Marshal(() =>
                {_boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour"));});
            }
            else
            {
            
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour"));
            }
        }
        
        /// <summary>
        /// Same pattern as the hour methods, sending "minutes" to the BoosterTime state machine.
        /// </summary>
        public void BoosterTime_minutes()
        {
            Log.Info("Sending event BoosterTime minutes");
        
            this.Game.MarshalAsync(() =>
            {_boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes"));});
        }
        
        public void BoosterTime_minutes_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterTime minutes");
            
                this.Game.Marshal(() =>
                {_boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes"));});
            }
            else
            {
            
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        
        /// <summary>
        /// Sends "click_sound_play" to the close button's own state machine, not to the popup root.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
        
            this.Game.MarshalAsync(() =>
            {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));});
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
            
                this.Game.Marshal(() =>
                {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));});
            }
            else
            {
            
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Pairs with click_sound_play; which state each string selects is decided by the button's
        /// state machine, not here.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
        
            this.Game.MarshalAsync(() =>
            {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));});
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
            
                this.Game.Marshal(() =>
                {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));});
            }
            else
            {
            
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Sends "hide" through the state machine rather than changing visibility directly, so the
        /// effect depends on that machine's transitions.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
        
            this.Game.MarshalAsync(() =>
            {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));});
        }
        
        public void CloseBtn_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
            
                this.Game.Marshal(() =>
                {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));});
            }
            else
            {
            
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the close button's state machine, using the same async, marshaled or
        /// direct choices as the other senders.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
        
            this.Game.MarshalAsync(() =>
            {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));});
        }
        
        public void CloseBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
            
                this.Game.Marshal(() =>
                {_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));});
            }
            else
            {
            
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// The OK button accepts the same two sound event strings as the close button, sent to its
        /// own state machine.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
        
            this.Game.MarshalAsync(() =>
            {_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));});
        }
        
        public void OkBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
            
                this.Game.Marshal(() =>
                {_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));});
            }
            else
            {
            
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
        
            this.Game.MarshalAsync(() =>
            {_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));});
        }
        
        public void OkBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
            
                this.Game.Marshal(() =>
                {_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));});
            }
            else
            {
            
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        

        /// <summary>
        /// Subclasses may override this handler; an override that does not call base stops
        /// CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
        
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays OkBtn clicks to the OkBtnClicked subscribers after logging.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
        
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// InfoBtn has no state-machine senders in this class; its only hook is this relay to
        /// InfoBtnClicked.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
        
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        

        /// <summary>
        /// The handlers are detached before base disposal, so a button that outlives this view no
        /// longer calls back into it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // The null checks cover fields that were never assigned because InitializeComponent
            // threw before reaching them.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
