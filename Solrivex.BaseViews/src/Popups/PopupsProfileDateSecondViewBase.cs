/*
 * Wraps a loaded popup scene subtree that holds three buttons, close, support and confirm. The
 * constructor adopts the given root as a child, finds each ButtonNode by name and forwards its
 * Clicked event to a public C# event. Callers change the close button's look by sending the string
 * events hover, hide and up to its StateMachine, either through ContextMarshaller with the Game
 * or, in the Sync variants, optionally on the calling thread. Dispose removes the three click
 * handlers before the base class disposes.
 */
using System;

using Pulse;
using Pulse.Events;

using MetroLog;
using Solrivex;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileDateSecondViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger serves every instance: lifecycle and dispose calls log at Trace,
        /// clicks and state sends at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileDateSecondViewBase");
    
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Set once in InitializeComponent and non-null once construction succeeds; protected so
        /// subclasses can use them directly.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _supportBtn;
        protected Pulse.Scene.ButtonNode _confirmBtn;

        public Pulse.Scene.Node SceneRoot => _root;
    
        public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;
        public Pulse.Scene.ButtonNode SupportBtn => _supportBtn;
        public Pulse.Scene.ButtonNode ConfirmBtn => _confirmBtn;
    
        public event Action CloseBtnClicked;
        public event Action SupportBtnClicked;
        public event Action ConfirmBtnClicked;
    
        /// <summary>
        /// Game and ContentManager are read from root before anything else, so root must already
        /// carry them; BoundingRect is copied so the wrapper covers the same area as its content.
        /// </summary>
        public PopupsProfileDateSecondViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so a missing named node throws from the constructor after root has
            // already been added as a child.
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
        /// Each lookup is checked before the next one, and handlers are attached only after all
        /// three buttons are found, so a ViewVerificationException leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
    
            _supportBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("SupportBtn");
            if (_supportBtn == null)
                throw new ViewVerificationException("Can not find field _supportBtn");
    
            _confirmBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ConfirmBtn");
            if (_confirmBtn == null)
                throw new ViewVerificationException("Can not find field _confirmBtn");
    
            _closeBtn.Clicked += OnCloseBtnClicked;
            _supportBtn.Clicked += OnSupportBtnClicked;
            _confirmBtn.Clicked += OnConfirmBtnClicked;
        }
    
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");

            // The lambda reads _closeBtn when it runs, not when it is handed to MarshalAsync.
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
    
        /// <summary>
        /// With marshal true the send is logged and goes through ContextMarshaller.Marshal; with
        /// false it runs on the calling thread and nothing is logged.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
            
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
    
        /// <summary>
        /// Same pattern as CloseBtn_hover with the event name hide; the button's state machine
        /// decides what that name does.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
    
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
            
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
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
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
            
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Called from the button's Clicked; with no subscriber only the log line is written, and
        /// an override that skips this body stops the public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
    
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
    
        protected virtual void OnSupportBtnClicked()
        {
            Log.Info("SupportBtnClicked");
    
            if (SupportBtnClicked != null)
            {
                SupportBtnClicked();
            }
        }
    
        protected virtual void OnConfirmBtnClicked()
        {
            Log.Info("ConfirmBtnClicked");
    
            if (ConfirmBtnClicked != null)
            {
                ConfirmBtnClicked();
            }
        }
    
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
    
            // The null checks keep Dispose from throwing when a button field was never assigned.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_supportBtn != null)
                _supportBtn.Clicked -= OnSupportBtnClicked;
            if (_confirmBtn != null)
                _confirmBtn.Clicked -= OnConfirmBtnClicked;
    
            // The handlers are already removed by the time the base disposal runs.
            base.Dispose(disposing);
        }
        
    }
    
}
