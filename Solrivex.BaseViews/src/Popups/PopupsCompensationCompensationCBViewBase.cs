/*
 * Adopts a loaded scene tree as a popup view with a compensation text and two buttons, and raises
 * OkBtnClicked or CloseBtnClicked when those buttons are clicked. The constructor adds the root as
 * a child and looks up the three named nodes with BfSearch, throwing ViewVerificationException on
 * the first one missing. The two Clicked handlers are hooked only after all lookups pass. Each
 * button has async and sync senders that push one named string event into its state machine.
 * Dispose unhooks the handlers before the base disposal.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationCBViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// A static logger that all instances share.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationCBViewBase");

        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        
        protected Pulse.Scene.BitmapTextNode _compensationText;
        public Pulse.Scene.BitmapTextNode CompensationText
        {
            get { return _compensationText; }
        }
        
        protected Pulse.Scene.ButtonNode _okBtn;
        public Pulse.Scene.ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
        
        protected Pulse.Scene.ButtonNode _closeBtn;
        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        
        
        /// <summary>
        /// Raised only from OnOkBtnClicked and OnCloseBtnClicked, which the buttons' Clicked events
        /// call.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
        
        
        
        
        
        
        /// <summary>
        /// A null root throws before anything else, because the base call reads root.Game and
        /// root.ContentManager. BoundingRect is copied from root so this node matches the adopted
        /// tree's area. A failed lookup throws after AddChild has already run.
        /// </summary>
        public PopupsCompensationCompensationCBViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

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
        /// Lookups are checked one by one and throw on the first missing node. Subscribing comes
        /// after all of them, so partial failure attaches no handler.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _compensationText = this._root.BfSearch<Pulse.Scene.BitmapTextNode>("CompensationText");
            if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
            
            _okBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
            _closeBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn.Clicked += this.OnOkBtnClicked;
            _closeBtn.Clicked += this.OnCloseBtnClicked;            
        }
    
        
        
        
        
        
        /// <summary>
        /// The lambda is handed to ContextMarshaller.MarshalAsync with this.Game and the method
        /// returns at once. The lambda reads _okBtn only when it runs.
        /// </summary>
        public void OkBtn_click_sound_play() { // Asynchronous event send
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// marshal defaults to true, which logs and sends through ContextMarshaller.Marshal.
        /// Passing false calls SendEvent directly on the current thread without logging.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true) { // Synchronous event send
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
                            
        public void OkBtn_click_sound_default() { // Asynchronous event send
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true) { // Synchronous event send
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
                            
        /// <summary>
        /// CloseBtn has hide, up and both click_sound pairs, while OkBtn has only the click_sound
        /// pairs.
        /// </summary>
        public void CloseBtn_hide() { // Asynchronous event send
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true) { // Synchronous event send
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
                            
        public void CloseBtn_up() { // Asynchronous event send
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true) { // Synchronous event send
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
                            
        public void CloseBtn_click_sound_play() { // Asynchronous event send
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true) { // Synchronous event send
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
                            
        public void CloseBtn_click_sound_default() { // Asynchronous event send
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true) { // Synchronous event send
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
                    
        /// <summary>
        /// Every click is logged, then OkBtnClicked is raised only if it has subscribers; with
        /// none, nothing more happens. Overrides must call base for the event to fire.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info($"OkBtnClicked");
            
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info($"CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
                    
        
        
        
        
        /// <summary>
        /// Unhooking before base.Dispose leaves the buttons with no delegate into this view. The
        /// null checks keep Dispose from throwing when a field was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_okBtn != null) _okBtn.Clicked -= this.OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= this.OnCloseBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}
