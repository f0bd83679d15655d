/*
 * Wraps a loaded confirmation popup scene in a Node and resolves its buy button, price text,
 * win-type group and close button with nested BfSearch lookups, throwing ViewVerificationException
 * at the first one missing. The Modes state machine takes show and hide, and the winType state
 * machine takes winType_booster and winType_coins. Each event can be sent through
 * Pulse.ContextMarshaller or directly. Clicks on the buy and close buttons are forwarded to the
 * public buyBtnClicked and closeBtnClicked events, and Dispose detaches both forwarders.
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
/// WheelOfWinsPopupsSurePopupViewBase Scene Base
/// </summary>
public class WheelOfWinsPopupsSurePopupViewBase : Node
{
	/// <summary>
	/// The scene root passed in; the fields after it are found under Modes or under the parts
	/// nested in it.
	/// </summary>
	protected Node _root;
	protected Node _modes;
	protected ButtonNode _buyBtn;
	/// <summary>
	/// Found inside the buy button, so moving priceTxt out of buyBtn in the scene makes
	/// construction throw.
	/// </summary>
	protected BitmapTextNode _priceTxt;
	/// <summary>
	/// The amount, winTxt and boosterHolder fields are all searched under this node.
	/// </summary>
	protected Node _winType;
	protected BitmapTextNode _amount;
	protected BitmapTextNode _winTxt;
	protected Node _boosterHolder;
	protected ButtonNode _closeBtn;
	
	public Node SceneRoot
	{
		get { return _root; }
		
	}
	public Node Modes
	{
		get { return _modes; }
		
	}
	public ButtonNode BuyBtn
	{
		get { return _buyBtn; }
		
	}
	public BitmapTextNode PriceTxt
	{
		get { return _priceTxt; }
		
	}
	public Node WinType
	{
		get { return _winType; }
		
	}
	public BitmapTextNode Amount
	{
		get { return _amount; }
		
	}
	public BitmapTextNode WinTxt
	{
		get { return _winTxt; }
		
	}
	public Node BoosterHolder
	{
		get { return _boosterHolder; }
		
	}
	public ButtonNode CloseBtn
	{
		get { return _closeBtn; }
		
	}	
	
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsPopupsSurePopupViewBase");
	
	/// <summary>
	/// The root's Game, ContentManager and bounds pass to the wrapper, and the root is added as a
	/// child before InitializeComponent runs.
	/// </summary>
	public WheelOfWinsPopupsSurePopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
	/// The search runs in order: Modes, then buyBtn and its priceTxt, then winType and its three
	/// children, then closeBtn. The first miss throws, and both buttons are subscribed only after
	/// all nine parts are found.
	/// </summary>
	private void InitializeComponent(Node root)
	{
		_root = root;
		_modes = _root.BfSearch<Node>("Modes");
		if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		_buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
		if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
		_priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
		if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
		_winType = _modes.BfSearch<Node>("winType");
		if (_winType == null) throw new ViewVerificationException("Can not find field _winType");
		_amount = _winType.BfSearch<BitmapTextNode>("amount");
		if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
		_winTxt = _winType.BfSearch<BitmapTextNode>("winTxt");
		if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
		_boosterHolder = _winType.BfSearch<Node>("boosterHolder");
		if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
		_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
		if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
		_buyBtn.Clicked += OnbuyBtnClicked;
		_closeBtn.Clicked += OncloseBtnClicked;
		
	}
	
	
	/// <summary>
	/// MarshalAsync returns without waiting for the event to be sent.
	/// </summary>
	public void Modes_hide()
	{
		Log.Info("Sending event Modes hide");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
	}

	/// <summary>
	/// With marshal false, SendEvent runs on the calling thread without logging. Every _Sync method
	/// in this class follows this pattern.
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
	/// These events go to the winType state machine, separate from Modes, so show or hide does not
	/// change the current win type.
	/// </summary>
	public void winType_winType_booster()
	{
		Log.Info("Sending event winType winType_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_booster")));
	}

	public void winType_winType_booster_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event winType winType_booster");
			Pulse.ContextMarshaller.Marshal(Game,() => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_booster")));
		}
		else
		{
			_winType.StateMachine.SendEvent(new ParamEvent<string>("winType_booster"));
		}
	}

	public void winType_winType_coins()
	{
		Log.Info("Sending event winType winType_coins");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_coins")));
	}

	public void winType_winType_coins_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event winType winType_coins");
			Pulse.ContextMarshaller.Marshal(Game,() => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_coins")));
		}
		else
		{
			_winType.StateMachine.SendEvent(new ParamEvent<string>("winType_coins"));
		}
	}
	

	
/// <summary>
/// buyBtnClicked event handler
/// </summary>
public event Action buyBtnClicked;

/// <summary>
/// Raised by _buyBtn.Clicked. It logs, then calls buyBtnClicked only if it has any subscriber. An
/// override that skips the base call stops the public event.
/// </summary>
protected virtual void OnbuyBtnClicked()
{
	Log.Info("buyBtnClicked");
	if (buyBtnClicked != null)
	{
		buyBtnClicked();
	}
}

/// <summary>
/// closeBtnClicked event handler
/// </summary>
public event Action closeBtnClicked;

/// <summary>
/// Raised by _closeBtn.Clicked and built the same way as OnbuyBtnClicked.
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
	/// Both forwarders are removed before base.Dispose. The null checks keep Dispose from throwing
	/// when a button field was never set.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		Log.Trace("Dispose");
		if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
		if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
		
		base.Dispose(disposing);
	}
}
}
