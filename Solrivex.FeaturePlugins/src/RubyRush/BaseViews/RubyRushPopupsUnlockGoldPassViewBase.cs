/*
 * Wraps a loaded popup node tree. The constructor attaches the given root as a child, copies its
 * bounds, and finds a "Modes" node and an "okBtn" button beneath it, throwing
 * ViewVerificationException if either is missing. The public methods send named string events to
 * the state machines of those two nodes. Each event has two senders: one that hands it to
 * ContextMarshaller.MarshalAsync, and a _Sync one that uses ContextMarshaller.Marshal or, when
 * asked, sends it directly. Button clicks are passed on through the okBtnClicked event, and
 * Dispose removes that subscription.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews {
public class RubyRushPopupsUnlockGoldPassViewBase : Node
{
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushPopupsUnlockGoldPassViewBase");
    protected Node _root;
    protected Node _modes;
    protected ButtonNode _okBtn;
    public Node SceneRoot
    {
        get { return _root; }
    }
    public Node Modes
    {
        get { return _modes; }
    }
    public ButtonNode OkBtn
    {
        get { return _okBtn; }
    }
    /// <summary>
    /// root becomes a child of this node before its parts are looked up.
    /// </summary>
    public RubyRushPopupsUnlockGoldPassViewBase(Node root)
        : base(root.Game, root.ContentManager)
    {
        Log.Trace("Constructor");
        // The wrapper takes the same bounding rect as the root it hosts.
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
    private void InitializeComponent(Node root)
    {
        _root = root;

        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
        if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
        _okBtn.Clicked += OnokBtnClicked;
    }

    #region MarshalAsync methods


	/// <summary>
	/// Sends the same event as the _Sync variant, but through ContextMarshaller.MarshalAsync
	/// instead of Marshal.
	/// </summary>
	public void Modes_show_rewards()
	{
		Log.Info("Sending event Modes show_rewards");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_rewards")));
	}

	/// <summary>
	/// When marshal is false, the event goes straight to the state machine on the caller's thread,
	/// and nothing is logged.
	/// </summary>
	public void Modes_show_rewards_Sync(bool marshal = true)
	{
		if(marshal)
		{
			Log.Info("Sending event Modes show_rewards");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_rewards")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show_rewards"));
		}
	}

	public void Modes_show_extra_rewards()
	{
		Log.Info("Sending event Modes show_extra_rewards");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_extra_rewards")));
	}

	public void Modes_show_extra_rewards_Sync(bool marshal = true)
	{
		if(marshal)
		{
			Log.Info("Sending event Modes show_extra_rewards");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_extra_rewards")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show_extra_rewards"));
		}
	}

	public void Modes_default()
	{
		Log.Info("Sending event Modes default");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
	}

	public void Modes_default_Sync(bool marshal = true)
	{
		if(marshal)
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}


	/// <summary>
	/// The okBtn methods target the button's own state machine rather than the Modes node's.
	/// </summary>
	public void okBtn_play_sound()
	{
		Log.Info("Sending event okBtn play_sound");
		ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
	}

	public void okBtn_play_sound_Sync(bool marshal = true)
	{
		if(marshal)
		{
			Log.Info("Sending event okBtn play_sound");
			ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		else
		{
			_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
		}
	}

	public void okBtn_stop_sound()
	{
		Log.Info("Sending event okBtn stop_sound");
		ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
	}

	public void okBtn_stop_sound_Sync(bool marshal = true)
	{
		if(marshal)
		{
			Log.Info("Sending event okBtn stop_sound");
			ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		else
		{
			_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
		}
	}



    #endregion

    #region Clicked Handlers

    public event Action okBtnClicked;
    /// <summary>
    /// Subclasses that override this should call base to keep the log line and the okBtnClicked
    /// event. With no subscriber, a click is only logged.
    /// </summary>
    protected virtual void OnokBtnClicked()
	{
		Log.Info("okBtnClicked");
		if(okBtnClicked != null) okBtnClicked();
	}
    #endregion

    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");
        // _okBtn stays null if InitializeComponent threw before assigning it, so the
        // unsubscription is guarded.
        if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
        base.Dispose(disposing);
    }
}
}
