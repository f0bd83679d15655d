/*
 * Wraps a loaded lobby banner scene tree in a Node, finds its named parts with nested BfSearch
 * lookups, and exposes them through read-only properties. The constructor copies the root's
 * bounds, adopts the root as a child and then resolves the parts, throwing
 * ViewVerificationException at the first one it cannot find. Clicks on the spin and open buttons
 * are forwarded to the public spinBtnClicked and openBtnClicked events, and Dispose detaches those
 * forwarders. The other public methods send fixed string events to the state machines of Modes,
 * timerStates, TimerColors and spinBtn, either through Pulse.ContextMarshaller or, in the _Sync
 * form with marshal set to false, directly on the calling thread.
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
/// WheelOfWinsInLobbyLobbyBannerViewBase Scene Base
/// </summary>
public class WheelOfWinsInLobbyLobbyBannerViewBase : Node
{
	/// <summary>
	/// The scene tree passed to the constructor; every other field is found beneath it by
	/// InitializeComponent.
	/// </summary>
	protected Node _root;
	protected Node _modes;
	protected Node _timerStates;
	protected Node _timerColors;
	protected BitmapTextNode _turboTimer;
	protected ButtonNode _spinBtn;
	protected BitmapTextNode _counterValue;
	protected ButtonNode _openBtn;
	
	/// <summary>
	/// The properties only read the fields, and a constructed instance has all of them non-null,
	/// because InitializeComponent throws on any missing part.
	/// </summary>
	public Node SceneRoot
	{
		get { return _root; }
		
	}
	public Node Modes
	{
		get { return _modes; }
		
	}
	public Node TimerStates
	{
		get { return _timerStates; }
		
	}
	public Node TimerColors
	{
		get { return _timerColors; }
		
	}
	public BitmapTextNode TurboTimer
	{
		get { return _turboTimer; }
		
	}
	public ButtonNode SpinBtn
	{
		get { return _spinBtn; }
		
	}
	public BitmapTextNode CounterValue
	{
		get { return _counterValue; }
		
	}
	public ButtonNode OpenBtn
	{
		get { return _openBtn; }
		
	}	
	
	/// <summary>
	/// One static logger shared by all instances: Trace for lifecycle steps, Info for sent events
	/// and clicks.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsInLobbyLobbyBannerViewBase");
	
	/// <summary>
	/// The base Node takes the root's Game and ContentManager, and the bounds are copied so the
	/// wrapper matches the root's size. The root is made a child before InitializeComponent runs
	/// the lookups and subscriptions.
	/// </summary>
	public WheelOfWinsInLobbyLobbyBannerViewBase(Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		this.AddChild(root);
		InitializeComponent(root);
	}
	
	/// <summary>
	/// The lifecycle overrides only log and defer to the base Node.
	/// </summary>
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
	/// The lookups are nested: timerStates is searched under Modes, TimerColors under timerStates,
	/// TurboTimer under TimerColors and counterValue under spinBtn, so the scene must keep that
	/// nesting. The buttons are subscribed only after every lookup succeeds, so a throw leaves no
	/// handler attached.
	/// </summary>
	private void InitializeComponent(Node root)
	{
		_root = root;
		_modes = _root.BfSearch<Node>("Modes");
		if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		_timerStates = _modes.BfSearch<Node>("timerStates");
		if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
		_timerColors = _timerStates.BfSearch<Node>("TimerColors");
		if (_timerColors == null) throw new ViewVerificationException("Can not find field _timerColors");
		_turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
		if (_turboTimer == null) throw new ViewVerificationException("Can not find field _turboTimer");
		_spinBtn = _modes.BfSearch<ButtonNode>("spinBtn");
		if (_spinBtn == null) throw new ViewVerificationException("Can not find field _spinBtn");
		_counterValue = _spinBtn.BfSearch<BitmapTextNode>("counterValue");
		if (_counterValue == null) throw new ViewVerificationException("Can not find field _counterValue");
		_openBtn = _modes.BfSearch<ButtonNode>("openBtn");
		if (_openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");
		_spinBtn.Clicked += OnspinBtnClicked;
		_openBtn.Clicked += OnopenBtnClicked;
		
	}
	
	
	/// <summary>
	/// Hands the send to MarshalAsync with Game and returns without waiting for it; the lambda
	/// reads _modes when it runs.
	/// </summary>
	public void Modes_marketing()
	{
		Log.Info("Sending event Modes marketing");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing")));
	}

	/// <summary>
	/// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
	/// SendEvent runs at once on the calling thread and no log line is written. Every _Sync method
	/// below follows this pattern.
	/// </summary>
	public void Modes_marketing_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes marketing");
			Pulse.ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("marketing"));
		}
	}

	public void Modes_default()
	{
		Log.Info("Sending event Modes default");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
	}

	public void Modes_default_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}

	/// <summary>
	/// The timerStates pair accepts timer_blink and timer_regular; they go to a different state
	/// machine than the TimerColors events, so one pair can be changed without the other.
	/// </summary>
	public void timerStates_timer_blink()
	{
		Log.Info("Sending event timerStates timer_blink");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
	}

	public void timerStates_timer_blink_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event timerStates timer_blink");
			Pulse.ContextMarshaller.Marshal(Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
		}
		else
		{
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
		}
	}

	public void timerStates_timer_regular()
	{
		Log.Info("Sending event timerStates timer_regular");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
	}

	public void timerStates_timer_regular_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event timerStates timer_regular");
			Pulse.ContextMarshaller.Marshal(Game,() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
		}
		else
		{
			_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
		}
	}

	/// <summary>
	/// TimerColors accepts green, red, yellow and white, each as one plain and one _Sync method
	/// built like the Modes pair.
	/// </summary>
	public void TimerColors_green()
	{
		Log.Info("Sending event TimerColors green");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
	}

	public void TimerColors_green_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event TimerColors green");
			Pulse.ContextMarshaller.Marshal(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
		}
		else
		{
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
		}
	}

	public void TimerColors_red()
	{
		Log.Info("Sending event TimerColors red");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
	}

	public void TimerColors_red_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event TimerColors red");
			Pulse.ContextMarshaller.Marshal(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
		}
		else
		{
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
		}
	}

	public void TimerColors_yellow()
	{
		Log.Info("Sending event TimerColors yellow");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
	}

	public void TimerColors_yellow_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event TimerColors yellow");
			Pulse.ContextMarshaller.Marshal(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
		}
		else
		{
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
		}
	}

	public void TimerColors_white()
	{
		Log.Info("Sending event TimerColors white");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
	}

	public void TimerColors_white_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event TimerColors white");
			Pulse.ContextMarshaller.Marshal(Game,() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
		}
		else
		{
			_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
		}
	}

	/// <summary>
	/// These events go to the spin button's own state machine, not to Modes.
	/// </summary>
	public void spinBtn_counter()
	{
		Log.Info("Sending event spinBtn counter");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("counter")));
	}

	public void spinBtn_counter_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event spinBtn counter");
			Pulse.ContextMarshaller.Marshal(Game,() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("counter")));
		}
		else
		{
			_spinBtn.StateMachine.SendEvent(new ParamEvent<string>("counter"));
		}
	}

	public void spinBtn_up()
	{
		Log.Info("Sending event spinBtn up");
		Pulse.ContextMarshaller.MarshalAsync(Game,() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
	}

	public void spinBtn_up_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event spinBtn up");
			Pulse.ContextMarshaller.Marshal(Game,() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		else
		{
			_spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
	}
	

	
/// <summary>
/// spinBtnClicked event handler
/// </summary>
public event Action spinBtnClicked;

/// <summary>
/// Raised by _spinBtn.Clicked. It logs, then calls spinBtnClicked if it has any subscriber; without
/// one, only the log line runs. An override that skips the base call stops the public event.
/// </summary>
protected virtual void OnspinBtnClicked()
{
	Log.Info("spinBtnClicked");
	if (spinBtnClicked != null)
	{
		spinBtnClicked();
	}
}

/// <summary>
/// openBtnClicked event handler
/// </summary>
public event Action openBtnClicked;

/// <summary>
/// Raised by _openBtn.Clicked and built the same way as OnspinBtnClicked.
/// </summary>
protected virtual void OnopenBtnClicked()
{
	Log.Info("openBtnClicked");
	if (openBtnClicked != null)
	{
		openBtnClicked();
	}
}

	
	/// <summary>
	/// Both forwarders are removed before base.Dispose. The null checks keep Dispose from throwing
	/// when a button field was never set.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		Log.Trace("Dispose");
		if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;
		if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;
		
		base.Dispose(disposing);
	}
}
}
