/*
 * Wraps a prebuilt root node and binds a maintenance notice with close and OK buttons. Each click
 * is logged and re-raised as a public event through an overridable handler.
 */
using MetroLog;
using Solrivex.Common.View;
using System;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews.Popups
{

public class MaintenanceNotificationPopupViewBase : Node 
{
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MaintenanceNotificationPopupViewBase");

    protected Node _root;
    protected ButtonNode _closeBtn;

    protected ButtonNode _okBtn;

    protected BitmapTextNode _btnName;

    public event Action CloseBtnClicked;
    public event Action OkBtnClicked;

    public MaintenanceNotificationPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// BtnName is searched under the OK button rather than the root, so the label must be a
    /// descendant of that button. Any missing name throws ViewVerificationException before either
    /// click handler is attached.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root; 
        _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
        if(_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }
        _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
        if(_okBtn == null) { throw new ViewVerificationException("Can not find field _okBtn"); }
        _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
        if(_btnName == null) { throw new ViewVerificationException("Can not find field _btnName"); }


		_closeBtn.Clicked += OnCloseBtnClicked;
		_okBtn.Clicked += OnOkBtnClicked;
    }

    protected virtual void OnCloseBtnClicked() 
	{
		Log.Info("CloseBtnClicked");
		if(CloseBtnClicked != null) { CloseBtnClicked(); }
	}

    protected virtual void OnOkBtnClicked() 
	{
		Log.Info("OkBtnClicked");
		if(OkBtnClicked != null) { OkBtnClicked(); }
	}
    /// <summary>
    /// Only the two buttons are unhooked, since the label node never had a handler attached.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");
        if (_closeBtn != null)
		{
			_closeBtn.Clicked -= OnCloseBtnClicked;
		}
		if (_okBtn != null)
		{
			_okBtn.Clicked -= OnOkBtnClicked;
		}
        base.Dispose(disposing);
    }
}
}
