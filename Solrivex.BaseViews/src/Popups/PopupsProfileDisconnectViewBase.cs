/*
 * Wraps a loaded popup scene subtree that holds three buttons, close, cancel and confirm. The
 * constructor adds the root as a child, finds each ButtonNode by name and relays its Clicked event
 * to a matching public event. The close button's look is driven by sending hover, hide or up to
 * its StateMachine, through ContextMarshaller with the Game or, in the Sync variants, optionally
 * on the calling thread. Dispose detaches the three click handlers before the base class disposes.
 */
using System;

using Pulse;
using Pulse.Events;

using MetroLog;
using Solrivex;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileDisconnectViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Shared by all instances; lifecycle and disposal log at Trace, clicks and state sends at
        /// Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileDisconnectViewBase");
    
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Filled once by InitializeComponent and never null after a successful constructor;
        /// protected so subclasses can reach them.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _cancelBtn;
        protected Pulse.Scene.ButtonNode _confirmBtn;

        public Pulse.Scene.Node SceneRoot => _root;
    
        public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;
        public Pulse.Scene.ButtonNode CancelBtn => _cancelBtn;
        public Pulse.Scene.ButtonNode ConfirmBtn => _confirmBtn;
    
        public event Action CloseBtnClicked;
        public event Action CancelBtnClicked;
        public event Action ConfirmBtnClicked;
    
        /// <summary>
        /// root supplies Game and ContentManager to the base constructor, and its BoundingRect is
        /// copied so this wrapper spans the same area.
        /// </summary>
        public PopupsProfileDisconnectViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Called after AddChild, so if a named node is missing the exception leaves root
            // already attached to this node.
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
        /// Every lookup is checked in turn, and the Clicked handlers are attached only after all
        /// three buttons exist, so a failed lookup leaves nothing subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
    
            _cancelBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CancelBtn");
            if (_cancelBtn == null)
                throw new ViewVerificationException("Can not find field _cancelBtn");
    
            _confirmBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ConfirmBtn");
            if (_confirmBtn == null)
                throw new ViewVerificationException("Can not find field _confirmBtn");
    
            _closeBtn.Clicked += OnCloseBtnClicked;
            _cancelBtn.Clicked += OnCancelBtnClicked;
            _confirmBtn.Clicked += OnConfirmBtnClicked;
        }
    
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");

            // The lambda reads _closeBtn only when it runs.
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
    
        /// <summary>
        /// marshal true logs and sends through ContextMarshaller.Marshal; marshal false skips the
        /// log and sends directly on the calling thread.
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
        /// Same shape as CloseBtn_hover, sending hide instead; the meaning of the name lives in the
        /// button's state machine.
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
        /// Relays the button's Clicked; with no subscriber only the log line is written. Overrides
        /// that skip this body stop the public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
    
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
    
        protected virtual void OnCancelBtnClicked()
        {
            Log.Info("CancelBtnClicked");
    
            if (CancelBtnClicked != null)
            {
                CancelBtnClicked();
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
    
            // Checked for null so Dispose does not throw when a field was never assigned.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_cancelBtn != null)
                _cancelBtn.Clicked -= OnCancelBtnClicked;
            if (_confirmBtn != null)
                _confirmBtn.Clicked -= OnConfirmBtnClicked;
    
            // Base disposal runs only after all three handlers are removed.
            base.Dispose(disposing);
        }
        
    }
    
}
