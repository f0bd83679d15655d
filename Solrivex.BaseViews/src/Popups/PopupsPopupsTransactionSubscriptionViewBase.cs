using System;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Pulse;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// Holds View logic for scene PopupsPopupsTransactionSubscription
    public class PopupsPopupsTransactionSubscriptionViewBase : Node
    {
        private static readonly ILogger Log =
          LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsTransactionSubscriptionViewBase");
    
        
        #region External Nodes (Filled by GLEED editor)
        
        // Node, loaded from scene file
        protected Node _root;
        
        /// External node AskSupportBtn (type ButtonNode)
        protected ButtonNode _askSupportBtn;
        
        /// External node OkBtn (type ButtonNode)
        protected ButtonNode _okBtn;
        
        /// External node BtnName (type BitmapTextNode)
        protected BitmapTextNode _btnName;
        
        /// External node CloseBtn (type ButtonNode)
        protected ButtonNode _closeBtn;
        
        #endregion
        
        #region Properties external nodes (Filled by GLEED editor)
        
        /// External node root
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        
        /// External node AskSupportBtn (type ButtonNode)
        public ButtonNode AskSupportBtn
        {
            get
            {
                return _askSupportBtn;
            }
        }
        
        /// External node OkBtn (type ButtonNode)
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }
        
        /// External node BtnName (type BitmapTextNode)
        public BitmapTextNode BtnName
        {
            get
            {
                return _btnName;
            }
        }
        
        /// External node CloseBtn (type ButtonNode)
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        #endregion
        
        #region Events external nodes (Triggered by user input)
        /// Action, triggered on "Clicked" event of ButtonNode "AskSupportBtn"
        public event Action AskSupportBtnClicked;
        
        /// Action, triggered on "Clicked" event of ButtonNode "OkBtn"
        public event Action OkBtnClicked;
        
        /// Action, triggered on "Clicked" event of ButtonNode "CloseBtn"
        public event Action CloseBtnClicked;
        #endregion
        
        /// Constructor, initializes and externalize objects of scene file
        public PopupsPopupsTransactionSubscriptionViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            #region WindowNodes
            // The view takes the scene's bounds before adopting it, so layout and hit testing
            // match the scene file from the start.
            BoundingRect = root.BoundingRect;
            
            // Set scene as child
            AddChild (root);
            // Runs after AddChild so the scene is already a child; any missing node throws here
            // and the view is never built.
            InitializeComponent (root);
            #endregion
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
        
        /// Find and create referneces of extrenalized objects of scene file
        ///
        /// If verification fails, an "ViewVerificationException" exception will be raised.
        /// This usually results from changes in the scene file (layer names changed etc.)
        #region InitializeComponent
        private void InitializeComponent(Node root)
        {
            _root = root;
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn"); if (_askSupportBtn == null) throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName"); if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        #endregion
        
        /// Elvis state machine convinience method for object AskSupportBtn.
        ///
        /// Send event "click_sound_play" to its state machine
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            // Returns at once; the event reaches the state machine later on the game's context, so
            // callers must not expect the button's state to change before this returns.
            ContextMarshaller.MarshalAsync(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        
        /// Sync variant of AskSupportBtn_click_sound_play()
        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            // Pass false only when already on the game's context; the event is then sent directly,
            // without a log entry.
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                // Blocks until the state machine has received the event on the game's context,
                // unlike the async variant.
                ContextMarshaller.Marshal(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });   
            }
            else
            {
                // Sent on the caller's thread with no marshalling and no log line.
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
            }
        }
        
        /// Elvis state machine convinience method for object AskSupportBtn.
        ///
        /// Send event "click_sound_default" to its state machine
        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        
        /// Sync variant of AskSupportBtn_click_sound_default()
        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });   
            }
            else
            {
                // Direct send on the current thread; use only on the game's context.
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
            }
        }
        
        /// Elvis state machine convinience method for object OkBtn.
        ///
        /// Send event "click_sound_play" to its state machine
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        
        /// Sync variant of OkBtn_click_sound_play()
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });   
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
            }
        }
        
        /// Elvis state machine convinience method for object OkBtn.
        ///
        /// Send event "click_sound_default" to its state machine
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        
        /// Sync variant of OkBtn_click_sound_default()
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });   
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
            }
        }
        
        /// Elvis state machine convinience method for object CloseBtn.
        ///
        /// Send event "hide" to its state machine
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // The lambda reads _closeBtn when it runs, not when queued, so it sees whatever the
            // field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }
        
        /// Sync variant of CloseBtn_hide()
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });   
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
            }
        }
        
        /// Elvis state machine convinience method for object CloseBtn.
        ///
        /// Send event "up" to its state machine
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // Same pattern as the other senders; only the event name differs, and it must match a
            // name the button's state machine accepts.
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }
        
        /// Sync variant of CloseBtn_up()
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });   
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); 
            }
        }
        
        /// Elvis state machine convinience method for object CloseBtn.
        ///
        /// Send event "click_sound_play" to its state machine
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        
        /// Sync variant of CloseBtn_click_sound_play()
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });   
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); 
            }
        }
        
        /// Elvis state machine convinience method for object CloseBtn.
        ///
        /// Send event "click_sound_default" to its state machine
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        
        /// Sync variant of CloseBtn_click_sound_default()
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });   
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); 
            }
        }
        
        #region OnExternalNodeClicked
        /// Internal variant of event AskSupportBtnClicked
        ///
        /// Override in derived class to modify event
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            // A null check keeps a click with no subscribers from throwing; the handler is read
            // twice, so a subscriber removed between check and call could still be raised against
            // a null delegate.
            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked();
            }
            
        }
        
        /// Internal variant of event OkBtnClicked
        ///
        /// Override in derived class to modify event
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // Subclasses that override this must call the base or raise OkBtnClicked themselves,
            // or listeners will never hear the click.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
            
        }
        
        /// Internal variant of event CloseBtnClicked
        ///
        /// Override in derived class to modify event
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // Only the public event is raised; closing the dialog is left to subscribers or an
            // override.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
            
        }
        #endregion
        
        /// dispose all extertal events
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each unsubscribe is null-checked because a failed lookup can leave later fields
            // unset, and Dispose may still run on a partly built view.
            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // Handlers are removed before the base disposes the tree, so a late click cannot reach
            // this view once disposal has begun.
            base.Dispose(disposing);
        }
    }
}
