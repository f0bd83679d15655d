/*
 * Wraps the scene subtree for the tournaments lobby banner. It finds the named child nodes once,
 * at construction, and exposes them through read-only properties. Each public event method sends a
 * fixed string event to one node's state machine. The plain form sends through
 * ContextMarshaller.MarshalAsync, and the _Sync form sends through Marshal or a direct call.
 * Clicks on the open button are passed on to openBtnClicked subscribers, and Dispose removes that
 * subscription.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
public class TournamentsInLobbyLobbyBannerViewBase : Node
{
    /// <summary>
    /// One logger is shared by every instance: it writes lifecycle steps at Trace level and sent
    /// events and clicks at Info level.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsInLobbyLobbyBannerViewBase>();

    protected Node _root;
    protected Node _modes;
    protected ButtonNode _openBtn;
    protected ProgressBarNode _bannerProgress;
    protected BitmapTextNode _itemAmount;
    protected Node _timerStates;
    protected BitmapTextNode _timerTxt;

    public Node SceneRoot
    {
        get { return _root; }
    }

    public Node Modes
    {
        get { return _modes; }
    }

    public ButtonNode OpenBtn
    {
        get { return _openBtn; }
    }

    public ProgressBarNode BannerProgress
    {
        get { return _bannerProgress; }
    }

    public BitmapTextNode ItemAmount
    {
        get { return _itemAmount; }
    }

    public Node TimerStates
    {
        get { return _timerStates; }
    }

    public BitmapTextNode TimerTxt
    {
        get { return _timerTxt; }
    }

    /// <summary>
    /// Copies root's bounding rectangle and adds root as a child before the lookups, so the wrapper
    /// covers the same area as the wrapped scene.
    /// </summary>
    public TournamentsInLobbyLobbyBannerViewBase(Node root)
        : base(root.Game, root.ContentManager)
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
    /// The lookups are nested: openBtn, bannerProgress, itemAmount and timerStates are searched
    /// under Modes, and timerTxt under timerStates, so each parent is null-checked before its
    /// children are searched. The first missing node throws, which leaves later fields null and the
    /// click handler unsubscribed, because subscribing is the last step.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        _openBtn = _modes.BfSearch<ButtonNode>("openBtn");
        if (_openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");
        _bannerProgress = _modes.BfSearch<ProgressBarNode>("bannerProgress");
        if (_bannerProgress == null) throw new ViewVerificationException("Can not find field _bannerProgress");
        _itemAmount = _modes.BfSearch<BitmapTextNode>("itemAmount");
        if (_itemAmount == null) throw new ViewVerificationException("Can not find field _itemAmount");
        _timerStates = _modes.BfSearch<Node>("timerStates");
        if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
        _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
        if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");

        _openBtn.Clicked += OnopenBtnClicked;
    }

/// <summary>
/// Returns after handing the send to MarshalAsync with the Game, and the marketing event reaches
/// the Modes state machine inside that callback.
/// </summary>
public void Modes_marketing()
{
    Log.Info("Sending event Modes marketing");
    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing")) );
}

/// <summary>
/// With marshal true, logs and sends through ContextMarshaller.Marshal. With false, calls SendEvent
/// directly on the calling thread and writes no log line. Every _Sync method below follows this
/// pattern.
/// </summary>
public void Modes_marketing_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event Modes marketing");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing")));
    }
    else
    {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("marketing"));
    }
}


public void Modes_default()
{
    Log.Info("Sending event Modes default");
    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")) );
}

public void Modes_default_Sync(bool marshal = true)
{
    if (marshal)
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
/// Targets the open button's own state machine, not the one on Modes.
/// </summary>
public void openBtn_sound_play()
{
    Log.Info("Sending event openBtn sound_play");
    ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")) );
}

public void openBtn_sound_play_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event openBtn sound_play");
        ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
    }
    else
    {
        _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
    }
}


public void openBtn_sound_stop()
{
    Log.Info("Sending event openBtn sound_stop");
    ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")) );
}

public void openBtn_sound_stop_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event openBtn sound_stop");
        ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
    }
    else
    {
        _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
    }
}



/// <summary>
/// Targets the timerStates node, the one under which timerTxt was found.
/// </summary>
public void timerStates_timerStates_blink()
{
    Log.Info("Sending event timerStates timerStates_blink");
    ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink")) );
}

public void timerStates_timerStates_blink_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event timerStates timerStates_blink");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink")));
    }
    else
    {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
    }
}


public void timerStates_timerStates_default()
{
    Log.Info("Sending event timerStates timerStates_default");
    ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")) );
}

public void timerStates_timerStates_default_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event timerStates timerStates_default");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
    }
    else
    {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
    }
}


    /// <summary>
    /// Raised with no arguments on each Clicked of the open button, once construction has
    /// succeeded.
    /// </summary>
    public event Action openBtnClicked;

    /// <summary>
    /// Virtual, so a derived view can react to the click. The null check skips the call when nobody
    /// has subscribed.
    /// </summary>
    protected virtual void OnopenBtnClicked()
    {
        Log.Info("openBtnClicked");

        if (openBtnClicked != null)
        {
            openBtnClicked();
        }
    }

    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");

        // The null check covers an _openBtn that was never assigned.
        if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;

        base.Dispose(disposing);
    }

}
}
