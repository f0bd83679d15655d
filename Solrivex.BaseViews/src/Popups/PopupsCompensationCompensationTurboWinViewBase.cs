using MetroLog;
using Pulse.Events;
using Solrivex.Common.View;
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Base view that wraps a loaded popup hierarchy, exposes its timerTxt and boostTxt labels and
    /// two buttons, and re-raises their clicks as plain events. Construction throws if any of the
    /// four named nodes is missing.
    /// </summary>
    public class PopupsCompensationCompensationTurboWinViewBase : Node
    {
        /// <summary>
        /// Wrapped view
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// UI controller for timerTxt object
        /// </summary>
        protected BitmapTextNode _timerTxt;
        
        /// <summary>
        /// UI controller for boostTxt object
        /// </summary>
        protected BitmapTextNode _boostTxt;
        
        /// <summary>
        /// UI controller for OkBtn object
        /// </summary>
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// UI controller for CloseBtn object
        /// </summary>
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// Wrapped root of UI hiearchy
        /// </summary>
        public Node SceneRoot
        { 
            get { return _root; }
        }
        
        /// <summary>
        /// Controller for timerTxt
        /// </summary>
        public BitmapTextNode TimerTxt
        { 
            get { return _timerTxt; }
        }
        
        /// <summary>
        /// Controller for boostTxt
        /// </summary>
        public BitmapTextNode BoostTxt
        { 
            get { return _boostTxt; }
        }
        
        /// <summary>
        /// Controller for OkBtn
        /// </summary>
        public ButtonNode OkBtn
        { 
            get { return _okBtn; }
        }
        
        /// <summary>
        /// Controller for CloseBtn
        /// </summary>
        public ButtonNode CloseBtn
        { 
            get { return _closeBtn; }
        }
        
        /// <summary>
        /// Fired from OnOkBtnClicked, which runs whenever the ButtonNode's Clicked event is raised.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationTurboWinViewBase");
        
        /// <summary>
        /// The root is attached as a child before the lookups, so a ViewVerificationException
        /// leaves the root already added to this node.
        /// </summary>
        public PopupsCompensationCompensationTurboWinViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounds so this wrapper covers the same area as the wrapped
            // hierarchy.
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

        _timerTxt = _root.BfSearch<BitmapTextNode>("timerTxt");
        if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            
        _boostTxt = _root.BfSearch<BitmapTextNode>("boostTxt");
        if (_boostTxt == null) throw new ViewVerificationException("Can not find field _boostTxt");
            
        _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
        if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
        _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
        if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

        _okBtn.Clicked += OnOkBtnClicked;
        _closeBtn.Clicked += OnCloseBtnClicked;
    }    
    ///<summary>
 /// Method that sends event 'click_sound_play' to OkBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void OkBtn_click_sound_play()
{
    Log.Info("Sending event OkBtn click_sound_play");
    
    // Queued with MarshalAsync and not awaited; the button's state may still be unchanged when
    // this returns.
    ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}
///<summary>
/// Method that sends event 'click_sound_play' to OkBtn with marshalling control set as parameter
/// </summary>
public void OkBtn_click_sound_play_Sync(bool marshal = true)
{
    // Passing false sends directly on the calling thread without logging; only valid when already
    // on the game thread.
    if (marshal)
    {
        Log.Info("Sending event OkBtn click_sound_play");
        // The synchronous variant uses Marshal so the send is meant to finish before this method
        // returns.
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
}///<summary>
 /// Method that sends event 'hide' to CloseBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void CloseBtn_hide()
{
    Log.Info("Sending event CloseBtn hide");
    
    // Only CloseBtn takes 'hide' in this view; OkBtn has no hide or up method here.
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
}///<summary>
 /// Method that sends event 'click_sound_play' to CloseBtn and marshalls it to UI thread (if needed)
 /// </summary>
public void CloseBtn_click_sound_play()
{
    Log.Info("Sending event CloseBtn click_sound_play");
    
    ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}
///<summary>
/// Method that sends event 'click_sound_play' to CloseBtn with marshalling control set as parameter
/// </summary>
public void CloseBtn_click_sound_play_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event CloseBtn click_sound_play");
        ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    else
    {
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
}
        
        
/// <summary>
/// Method handling Clicked event of ButtonNode OkBtn
/// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
			// Raised only when someone subscribed. An override of this method that skips base
			// stops the public event.
			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
        }
        
        
/// <summary>
/// Method handling Clicked event of ButtonNode CloseBtn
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
        /// Detaches click handlers before base disposal; null checks cover a constructor that threw
        /// before all buttons were found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // Keeps the buttons from holding this view alive through the handler after disposal.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // Base disposal comes after unsubscribing so no click reaches a view that is being
            // torn down.
            base.Dispose(disposing);
        }

    }
}
