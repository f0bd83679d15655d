/*
 * Wraps a popup's scene node and exposes its OK and close buttons and the OK button's label. The
 * constructor adds the root as a child and resolves OkBtn and CloseBtn under the root and BtnName
 * under OkBtn. It throws ViewVerificationException if any of them is missing, and only then
 * subscribes to the buttons' Clicked events. Clicks pass through virtual handlers to the public
 * OkBtnClicked and CloseBtnClicked events, and Dispose removes those subscriptions. The helper
 * methods send named string events to a button's state machine, through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly.
 */
#pragma warning disable 649
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.BaseViews.Popups;

namespace Solrivex.BaseViews.Popups
{

public class PopupsPopupsAbsentPaymentAccountViewBase : Node
{
    //statics
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsAbsentPaymentAccountViewBase");

    //protecteds
    protected Node _root;
    protected ButtonNode _okBtn;
    /// <summary>
    /// Found by searching inside _okBtn rather than the root, so only a BtnName node below the OK
    /// button is accepted.
    /// </summary>
    protected BitmapTextNode _btnName;
    protected ButtonNode _closeBtn;

    //properties
    public Node SceneRoot
    {
        get { return _root; }
    }

    public ButtonNode OkBtn
    {
        get { return _okBtn; }
    }

    public BitmapTextNode BtnName
    {
        get { return _btnName; }
    }

    public ButtonNode CloseBtn
    {
        get { return _closeBtn; }
    }

    //events
    public event Action OkBtnClicked;
    /// <summary>
    /// Raised only from OnOkBtnClicked and OnCloseBtnClicked, which check for null, so having no
    /// subscribers is allowed.
    /// </summary>
    public event Action CloseBtnClicked;



    //constructor
    public PopupsPopupsAbsentPaymentAccountViewBase(Node root) : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");
        // need to wrap generated class with node
        BoundingRect = root.BoundingRect;
        AddChild(root);
        // Runs last, after the root is attached; if a lookup throws, no Clicked handler has been
        // attached yet.
        InitializeComponent(root);
    }

    //initialize
    protected override void OnInitialize()
    {
        Log.Trace( "OnInitialize");
        base.OnInitialize();
    }

    protected override void OnDeinitialize()
    {
        Log.Trace( "OnDeinitialize");
        base.OnDeinitialize();
    }

    // dispose
    protected override void Dispose(bool disposing)
    {
        Log.Trace( "Dispose");
        // Removes the handlers added in InitializeComponent so the buttons no longer call into
        // this view; the null checks skip fields that were never assigned.
        if (_okBtn!=null) _okBtn.Clicked -= OnOkBtnClicked;
        if (_closeBtn!=null) _closeBtn.Clicked -= OnCloseBtnClicked;
        base.Dispose(disposing);
    }

    // helper methods for events
    //publics
    public void OkBtn_click_sound_play()
    {
        Log.Info( "Sending event OkBtn click_sound_play");
        // Logs on the calling thread, then passes the send to ContextMarshaller.MarshalAsync with
        // Game; the _Sync variant below uses Marshal instead. Each call builds a new
        // ParamEvent<string>.
        ContextMarshaller.MarshalAsync(Game, ()=> _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play")));
    }


    /// <summary>
    /// With marshal true, this logs and sends through ContextMarshaller.Marshal; with false, it
    /// sends straight to the state machine on the caller's thread and writes no log entry.
    /// </summary>
    public void OkBtn_click_sound_play_Sync(bool marshal =true)
    {
        if(marshal)
        {
            Log.Info( "Sending event OkBtn click_sound_play");
            ContextMarshaller.Marshal(Game, ()=> _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play")));
        }
        else
        {
            _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play"));
        }
    }


    public void OkBtn_click_sound_default()
    {
        Log.Info( "Sending event OkBtn click_sound_default");
        ContextMarshaller.MarshalAsync(Game, ()=> _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default")));
    }


    public void OkBtn_click_sound_default_Sync(bool marshal =true)
    {
        if(marshal)
        {
            Log.Info( "Sending event OkBtn click_sound_default");
            ContextMarshaller.Marshal(Game, ()=> _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default")));
        }
        else
        {
            _okBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default"));
        }
    }


    public void CloseBtn_hide()
    {
        Log.Info( "Sending event CloseBtn hide");
        // Sends "hide" only to the close button's state machine; the popup node and its other
        // children get no event from this call.
        ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide")));
    }


    public void CloseBtn_hide_Sync(bool marshal =true)
    {
        if(marshal)
        {
            Log.Info( "Sending event CloseBtn hide");
            ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide")));
        }
        else
        {
            _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide"));
        }
    }


    public void CloseBtn_up()
    {
        Log.Info( "Sending event CloseBtn up");
        // Same pattern as the other helpers, with the event name "up" sent to the close button.
        ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up")));
    }


    public void CloseBtn_up_Sync(bool marshal =true)
    {
        if(marshal)
        {
            Log.Info( "Sending event CloseBtn up");
            ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up")));
        }
        else
        {
            _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up"));
        }
    }


    public void CloseBtn_click_sound_play()
    {
        Log.Info( "Sending event CloseBtn click_sound_play");
        ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play")));
    }


    public void CloseBtn_click_sound_play_Sync(bool marshal =true)
    {
        if(marshal)
        {
            Log.Info( "Sending event CloseBtn click_sound_play");
            ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play")));
        }
        else
        {
            _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play"));
        }
    }


    public void CloseBtn_click_sound_default()
    {
        Log.Info( "Sending event CloseBtn click_sound_default");
        ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default")));
    }


    public void CloseBtn_click_sound_default_Sync(bool marshal =true)
    {
        if(marshal)
        {
            Log.Info( "Sending event CloseBtn click_sound_default");
            ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default")));
        }
        else
        {
            _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default"));
        }
    }

    //privates
    private void InitializeComponent(Node root)
    {
        _root = root;



        _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
    	if(_okBtn == null) throw new Common.View.ViewVerificationException("Can not find field _okBtn");


        _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
    	if(_btnName == null) throw new Common.View.ViewVerificationException("Can not find field _btnName");


        _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
    	if(_closeBtn == null) throw new Common.View.ViewVerificationException("Can not find field _closeBtn");



        // connect to events

        _okBtn.Clicked += OnOkBtnClicked;
        _closeBtn.Clicked += OnCloseBtnClicked;
    }

	/// <summary>
	/// Logs, then raises OkBtnClicked if anyone subscribed; an override that skips the base call
	/// also drops the log line and the public event.
	/// </summary>
	protected virtual void OnOkBtnClicked()
	{
        Log.Info("OkBtnClicked");
		if (OkBtnClicked != null)
		{ OkBtnClicked();
		 }
	}
    /// <summary>
    /// Mirrors OnOkBtnClicked for the close button, raising CloseBtnClicked only when it has
    /// subscribers.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
	{
        Log.Info("CloseBtnClicked");
		if (CloseBtnClicked != null)
		{ CloseBtnClicked();
		 }
	}
}
}
#pragma warning restore 649
