/*
 * Wraps a loaded scene tree as a popup view with a compensation text and three buttons, exposes
 * those nodes, and turns their clicks into plain C# events. The constructor adds the given root as
 * a child, then InitializeComponent finds each named node with BfSearch and throws
 * ViewVerificationException if one is missing. Only after every lookup succeeds are the Clicked
 * handlers attached. Callers drive the buttons' state machines through paired methods that each
 * send one string event, either through ContextMarshaller or, with marshal false, directly on the
 * calling thread. Dispose detaches the click handlers before the base disposal.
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
    public class PopupsCompensationCompensationCBInboxViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by every instance and named with the class name string.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationCBInboxViewBase");

        /// <summary>
        /// Set in InitializeComponent to the node passed to the constructor; the other node fields
        /// are found under it.
        /// </summary>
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
        
        protected Pulse.Scene.ButtonNode _closeBtn;
        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        
        protected Pulse.Scene.ButtonNode _okBtn;
        public Pulse.Scene.ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
        
        protected Pulse.Scene.ButtonNode _infoBtn;
        public Pulse.Scene.ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }
        
        
        
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        
        
        
        
        
        
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base call
        /// first. The bounding rect is copied so this node covers the same area as the tree it
        /// adopts. If a lookup fails, the exception leaves the constructor after root is already a
        /// child.
        /// </summary>
        public PopupsCompensationCompensationCBInboxViewBase(Pulse.Scene.Node root)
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
        /// The lookups run in order and the first missing name or type stops the method. The
        /// Clicked subscriptions come last, so a failed lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _compensationText = this._root.BfSearch<Pulse.Scene.BitmapTextNode>("CompensationText");
            if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
            
            _closeBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
            _infoBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            
            _closeBtn.Clicked += this.OnCloseBtnClicked;
            _okBtn.Clicked += this.OnOkBtnClicked;
            _infoBtn.Clicked += this.OnInfoBtnClicked;            
        }
    
        
        
        
        
        
        /// <summary>
        /// Returns without waiting for the send. The lambda reads _closeBtn when ContextMarshaller
        /// runs it, not when this method is called.
        /// </summary>
        public void CloseBtn_click_sound_play() { // Asynchronous event send
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal and is
        /// logged. With false, SendEvent runs on the caller's thread and writes no log line.
        /// </summary>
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
        /// The hide and up pairs follow the same async and sync pattern and differ only in the
        /// event string.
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
                            
        /// <summary>
        /// OkBtn gets the same click_sound pairs as CloseBtn but no hide or up senders.
        /// </summary>
        public void OkBtn_click_sound_play() { // Asynchronous event send
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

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
        /// Called from CloseBtn's Clicked event. Every click is logged, but CloseBtnClicked is
        /// raised only when it has subscribers. An override that skips this base call stops the
        /// public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info($"CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info($"OkBtnClicked");
            
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// InfoBtn is wired only for clicks; no state-machine senders exist for it here.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info($"InfoBtnClicked");
            
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
                    
        
        
        
        
        /// <summary>
        /// The handlers are removed before base.Dispose so the buttons keep no delegate to this
        /// view. The null checks avoid a throw when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_closeBtn != null) _closeBtn.Clicked -= this.OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= this.OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= this.OnInfoBtnClicked;
            
            base.Dispose(disposing);
        }
    }
}
