using System;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Pulse;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// Holds View logic for scene PopupsPopupsTurboWinsActivated
    public class PopupsPopupsTurboWinsActivatedViewBase : Node
    {
        private static readonly ILogger Log =
          LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsTurboWinsActivatedViewBase");
    
        
        #region External Nodes (Filled by GLEED editor)
        
        // Node, loaded from scene file
        protected Node _root;
        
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
        /// Action, triggered on "Clicked" event of ButtonNode "OkBtn"
        public event Action OkBtnClicked;
        
        /// Action, triggered on "Clicked" event of ButtonNode "CloseBtn"
        public event Action CloseBtnClicked;
        #endregion
        
        /// Constructor, initializes and externalize objects of scene file
        public PopupsPopupsTurboWinsActivatedViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            #region WindowNodes
            // Bounds are copied from the scene root so the view covers exactly the dialog area of
            // the scene file.
            BoundingRect = root.BoundingRect;
            
            // Set scene as child
            AddChild (root);
            // Lookup and click wiring happen in the constructor, so a renamed or missing scene
            // node fails construction instead of failing on the first click.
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
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName"); if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        #endregion
        
        /// Elvis state machine convinience method for object OkBtn.
        ///
        /// Send event "click_sound_play" to its state machine
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // Queued to the game's context and returns before the event is delivered.
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        
        /// Sync variant of OkBtn_click_sound_play()
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            // When false, the caller must already be on the game's context; no log entry is
            // written.
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                // Waits for delivery on the game's context, so calling it from that context
                // depends on Marshal handling re-entry.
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
            // The lambda captures the field, not its value, so it sends to whatever _closeBtn is
            // when the queued work runs.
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
        /// Internal variant of event OkBtnClicked
        ///
        /// Override in derived class to modify event
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // The null check avoids throwing when no one has subscribed; overrides that skip the
            // base call will suppress the public event.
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
            // Null checks cover a view whose construction threw partway, leaving later button
            // fields unset.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // Unsubscribing first means no click handler runs on a view that is being torn down.
            base.Dispose(disposing);
        }
    }
}
