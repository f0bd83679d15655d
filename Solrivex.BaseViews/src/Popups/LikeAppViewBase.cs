/*
 * Wraps a prebuilt root node as its only child and binds a five-star rating popup to it. The
 * root's named descendants are looked up once, and each button's click is logged and re-raised as
 * a public event. Overridable protected handlers sit between each button and its event, so a
 * subclass can intercept a click. Dispose detaches those handlers before base disposal.
 */
using MetroLog;
using Solrivex.Common.View;
using System;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews.Popups
{

public class LikeAppViewBase : Node 
{
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LikeAppViewBase");

    protected Node _root;
    protected ButtonNode _starBtn_4;

    protected ButtonNode _starBtn_3;

    protected ButtonNode _starBtn_2;

    protected ButtonNode _starBtn_1;

    protected ButtonNode _starBtn_0;

    protected ButtonNode _closeBtn;

    public event Action starBtn_4Clicked;
    public event Action starBtn_3Clicked;
    public event Action starBtn_2Clicked;
    public event Action starBtn_1Clicked;
    public event Action starBtn_0Clicked;
    public event Action CloseBtnClicked;

    /// <summary>
    /// The bounding rect is copied before AddChild, and InitializeComponent runs last, so a missing
    /// button throws only after the root is already attached as a child.
    /// </summary>
    public LikeAppViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// Searches breadth-first from the root in the order star 4 down to star 0, then CloseBtn. The
    /// first name not found throws ViewVerificationException. No click handler is attached in that
    /// case, since hooking happens only after every lookup succeeds.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root; 
        _starBtn_4 = _root.BfSearch<ButtonNode>("starBtn_4");
        if(_starBtn_4 == null) { throw new ViewVerificationException("Can not find field _starBtn_4"); }
        _starBtn_3 = _root.BfSearch<ButtonNode>("starBtn_3");
        if(_starBtn_3 == null) { throw new ViewVerificationException("Can not find field _starBtn_3"); }
        _starBtn_2 = _root.BfSearch<ButtonNode>("starBtn_2");
        if(_starBtn_2 == null) { throw new ViewVerificationException("Can not find field _starBtn_2"); }
        _starBtn_1 = _root.BfSearch<ButtonNode>("starBtn_1");
        if(_starBtn_1 == null) { throw new ViewVerificationException("Can not find field _starBtn_1"); }
        _starBtn_0 = _root.BfSearch<ButtonNode>("starBtn_0");
        if(_starBtn_0 == null) { throw new ViewVerificationException("Can not find field _starBtn_0"); }
        _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
        if(_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }


		_starBtn_4.Clicked += OnstarBtn_4Clicked;
		_starBtn_3.Clicked += OnstarBtn_3Clicked;
		_starBtn_2.Clicked += OnstarBtn_2Clicked;
		_starBtn_1.Clicked += OnstarBtn_1Clicked;
		_starBtn_0.Clicked += OnstarBtn_0Clicked;
		_closeBtn.Clicked += OnCloseBtnClicked;
    }

    protected virtual void OnstarBtn_4Clicked() 
	{
		Log.Info("starBtn_4Clicked");
		// With no subscribers the click is only logged.
		if(starBtn_4Clicked != null) { starBtn_4Clicked(); }
	}

    protected virtual void OnstarBtn_3Clicked() 
	{
		Log.Info("starBtn_3Clicked");
		if(starBtn_3Clicked != null) { starBtn_3Clicked(); }
	}

    protected virtual void OnstarBtn_2Clicked() 
	{
		Log.Info("starBtn_2Clicked");
		if(starBtn_2Clicked != null) { starBtn_2Clicked(); }
	}

    protected virtual void OnstarBtn_1Clicked() 
	{
		Log.Info("starBtn_1Clicked");
		if(starBtn_1Clicked != null) { starBtn_1Clicked(); }
	}

    protected virtual void OnstarBtn_0Clicked() 
	{
		Log.Info("starBtn_0Clicked");
		if(starBtn_0Clicked != null) { starBtn_0Clicked(); }
	}

    protected virtual void OnCloseBtnClicked() 
	{
		Log.Info("CloseBtnClicked");
		if(CloseBtnClicked != null) { CloseBtnClicked(); }
	}
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");
        // Each field is null-checked because a lookup that threw leaves the later fields
        // unassigned.
        if (_starBtn_4 != null)
		{
			_starBtn_4.Clicked -= OnstarBtn_4Clicked;
		}
		if (_starBtn_3 != null)
		{
			_starBtn_3.Clicked -= OnstarBtn_3Clicked;
		}
		if (_starBtn_2 != null)
		{
			_starBtn_2.Clicked -= OnstarBtn_2Clicked;
		}
		if (_starBtn_1 != null)
		{
			_starBtn_1.Clicked -= OnstarBtn_1Clicked;
		}
		if (_starBtn_0 != null)
		{
			_starBtn_0.Clicked -= OnstarBtn_0Clicked;
		}
		if (_closeBtn != null)
		{
			_closeBtn.Clicked -= OnCloseBtnClicked;
		}
        base.Dispose(disposing);
    }
}
}
