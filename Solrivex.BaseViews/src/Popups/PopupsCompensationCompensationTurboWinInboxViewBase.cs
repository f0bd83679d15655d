using MetroLog;
using Pulse.Events;
using Solrivex.Common.View;
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Base view that wraps a loaded popup hierarchy, exposes its FSCountText label and three
    /// buttons, and re-raises their clicks as plain events. Construction throws if any of the four
    /// named nodes is missing.
    /// </summary>
    public class PopupsCompensationCompensationTurboWinInboxViewBase : Node
    {
        /// <summary>
        /// Wrapped view
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// UI controller for FSCountText object
        /// </summary>
        protected BitmapTextNode _fSCountText;
        
        /// <summary>
        /// UI controller for CloseBtn object
        /// </summary>
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// UI controller for OkBtn object
        /// </summary>
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// UI controller for InfoBtn object
        /// </summary>
        protected ButtonNode _infoBtn;
        
        /// <summary>
        /// Wrapped root of UI hiearchy
        /// </summary>
        public Node SceneRoot
        { 
            get { return _root; }
        }
        
        /// <summary>
        /// Controller for FSCountText
        /// </summary>
        public BitmapTextNode FSCountText
        { 
            get { return _fSCountText; }
        }
        
        /// <summary>
        /// Controller for CloseBtn
        /// </summary>
        public ButtonNode CloseBtn
        { 
            get { return _closeBtn; }
        }
        
        /// <summary>
        /// Controller for OkBtn
        /// </summary>
        public ButtonNode OkBtn
        { 
            get { return _okBtn; }
        }
        
        /// <summary>
        /// Controller for InfoBtn
        /// </summary>
        public ButtonNode InfoBtn
        { 
            get { return _infoBtn; }
        }
        
        /// <summary>
        /// Raised only through OnCloseBtnClicked, which a subclass may override without calling
        /// base, in which case this event never fires.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationTurboWinInboxViewBase");
        
        /// <summary>
        /// The root is added as a child before InitializeComponent runs, so a missing node throws
        /// after the root is already attached to this node. The wrapper takes the root's bounding
        /// rect as its own.
        /// </summary>
        public PopupsCompensationCompensationTurboWinInboxViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper occupies the same area as the hierarchy it
            // wraps.
            this.BoundingRect = root.BoundingRect;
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
        
///<summary>
 /// Method that performs bindings between original view and exhibited proxy properties
 /// </summary>
private void InitializeComponent(Node root)
    {
        _root = root;

        _fSCountText = _root.BfSearch<BitmapTextNode>("FSCountText");
        if (_fSCountText == null) throw new ViewVerificationException("Can not find field _fSCountText");
            
        _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
        if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
        _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
        if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
        _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
        if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

        _closeBtn.Clicked += OnCloseBtnClicked;
        _okBtn.Clicked += OnOkBtnClicked;
        _infoBtn.Clicked += OnInfoBtnClicked;
    }    
    ///<summary>
 /// Method that sends event 'click_sound_play' to CloseBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void CloseBtn_click_sound_play()
{
    Log.Info("Sending event CloseBtn click_sound_play");
    
    // MarshalAsync only queues the state event and returns, so the button may not have changed
    // state yet when this method returns.
    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}
///<summary>
/// Method that sends event 'click_sound_play' to CloseBtn with marshalling control set as parameter
/// </summary>
public void CloseBtn_click_sound_play_Sync(bool marshal = true)
{
    // When marshal is false the event goes straight to the state machine on the calling thread,
    // with no log line; only pass false when already on the game thread.
    if (marshal)
    {
        Log.Info("Sending event CloseBtn click_sound_play");
        // Marshal, unlike MarshalAsync, is the form used here for the synchronous variant, so the
        // call is meant to complete before returning.
        ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    else
    {
        // The unmarshalled path skips the log, so these sends leave no trace in the log output.
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    }
}///<summary>
 /// Method that sends event 'click_sound_default' to CloseBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void CloseBtn_click_sound_default()
{
    Log.Info("Sending event CloseBtn click_sound_default");
    
    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}
///<summary>
/// Method that sends event 'click_sound_default' to CloseBtn with marshalling control set as parameter
/// </summary>
public void CloseBtn_click_sound_default_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event CloseBtn click_sound_default");
        ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }
    else
    {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
}///<summary>
 /// Method that sends event 'hide' to CloseBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void CloseBtn_hide()
{
    Log.Info("Sending event CloseBtn hide");
    
    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}
///<summary>
/// Method that sends event 'hide' to CloseBtn with marshalling control set as parameter
/// </summary>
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
}///<summary>
 /// Method that sends event 'up' to CloseBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void CloseBtn_up()
{
    Log.Info("Sending event CloseBtn up");
    
    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
}
///<summary>
/// Method that sends event 'up' to CloseBtn with marshalling control set as parameter
/// </summary>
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
///<summary>
 /// Method that sends event 'click_sound_play' to OkBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void OkBtn_click_sound_play()
{
    Log.Info("Sending event OkBtn click_sound_play");
    
    ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}
///<summary>
/// Method that sends event 'click_sound_play' to OkBtn with marshalling control set as parameter
/// </summary>
public void OkBtn_click_sound_play_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event OkBtn click_sound_play");
        ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    else
    {
        _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    }
}///<summary>
 /// Method that sends event 'click_sound_default' to OkBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void OkBtn_click_sound_default()
{
    Log.Info("Sending event OkBtn click_sound_default");
    
    ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}
///<summary>
/// Method that sends event 'click_sound_default' to OkBtn with marshalling control set as parameter
/// </summary>
public void OkBtn_click_sound_default_Sync(bool marshal = true)
{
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
/// Method handling Clicked event of ButtonNode CloseBtn
/// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
			// The null check skips raising when nobody has subscribed; subscribers are called in
			// the order they were added.
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
        }
        
        
/// <summary>
/// Method handling Clicked event of ButtonNode OkBtn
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
/// Method handling Clicked event of ButtonNode InfoBtn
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
        /// Unsubscribes from the buttons before base disposal. The null checks cover a constructor
        /// that threw part way, leaving later fields unset.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // Without this the button would keep a reference to this view through the handler
            // after disposal.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            // Base disposal runs last so the handlers are already detached while the child
            // hierarchy is torn down.
            base.Dispose(disposing);
        }

    }
}
