/*
 * Wraps a loaded end-promo popup scene in a Node, finds Modes and the close button beneath it with
 * BfSearch, and throws ViewVerificationException if either is missing. Modes_show and Modes_hide
 * send the show and hide events to the Modes state machine, through Pulse.ContextMarshaller or
 * directly. A click on the close button is forwarded to the public closeBtnClicked event, and
 * Dispose detaches that forwarder.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Scene;
using System;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
/// <summary>
/// WheelOfWinsPopupsEndPromoViewBase Scene Base
/// </summary>
public class WheelOfWinsPopupsEndPromoViewBase : Node
{
	protected Node _root;
	protected Node _modes;
	protected ButtonNode _closeBtn;
	
	public Node SceneRoot
	{
		get { return _root; }
		
	}
	public Node Modes
	{
		get { return _modes; }
		
	}
	public ButtonNode CloseBtn
	{
		get { return _closeBtn; }
		
	}	
	
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsPopupsEndPromoViewBase");
	
	/// <summary>
	/// The root's Game, ContentManager and bounds pass to the wrapper, and the root is added as a
	/// child before its parts are looked up.
	/// </summary>
	public WheelOfWinsPopupsEndPromoViewBase(Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		this.AddChild(root);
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
	/// closeBtn is searched under Modes, not under the root, and it is subscribed only after both
	/// lookups succeed.
	/// </summary>
	private void InitializeComponent(Node root)
	{
		_root = root;
		_modes = _root.BfSearch<Node>("Modes");
		if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
		if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
		_closeBtn.Clicked += OncloseBtnClicked;
		
	}
	
	
	/// <summary>
	/// MarshalAsync returns without waiting for the hide event to be sent.
	/// </summary>
	public void Modes_hide()
	{
		Log.Info("Sending event Modes hide");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
	}

	/// <summary>
	/// With marshal false, SendEvent runs on the calling thread without logging.
	/// </summary>
	public void Modes_hide_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
	}

	public void Modes_show()
	{
		Log.Info("Sending event Modes show");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
	}

	public void Modes_show_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}
	}
	

	
/// <summary>
/// closeBtnClicked event handler
/// </summary>
public event Action closeBtnClicked;

/// <summary>
/// Logs, then raises closeBtnClicked only if it has any subscriber.
/// </summary>
protected virtual void OncloseBtnClicked()
{
	Log.Info("closeBtnClicked");
	if (closeBtnClicked != null)
	{
		closeBtnClicked();
	}
}

	
	/// <summary>
	/// The null check keeps Dispose from throwing when _closeBtn was never set.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		Log.Trace("Dispose");
		if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
		
		base.Dispose(disposing);
	}
}
}
