/*
 * Wraps a coin item's collection-reward scene, finding its holder and Modes nodes at construction
 * and throwing ViewVerificationException if either is missing. Its public methods send the anim,
 * hide and default events to the Modes state machine. The plain forms send through MarshalAsync,
 * and the _Sync forms send through Marshal or a direct call.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
public class TournamentsItemscoinsItem_collection_rewardViewBase : Node
{
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsItemscoinsItem_collection_rewardViewBase>();

    protected Node _root;
    protected Node _holder;
    protected Node _modes;

    public Node SceneRoot
    {
        get { return _root; }
    }

    public Node Holder
    {
        get { return _holder; }
    }

    public Node Modes
    {
        get { return _modes; }
    }

    /// <summary>
    /// Copies root's bounding rectangle and adds root as a child before the lookups, so the wrapper
    /// matches the wrapped scene's size.
    /// </summary>
    public TournamentsItemscoinsItem_collection_rewardViewBase(Node root)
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
    /// Both nodes are searched from root, so neither has to sit under the other. Holder is checked
    /// first, so a scene missing both reports holder.
    /// </summary>
    private void InitializeComponent(Node root)
    {
        _root = root;
        _holder = _root.BfSearch<Node>("holder");
        if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    }

/// <summary>
/// Hands the anim send to MarshalAsync with the Game and returns.
/// </summary>
public void Modes_anim()
{
    Log.Info("Sending event Modes anim");
    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")) );
}

/// <summary>
/// With marshal false, sends directly on the caller's thread and skips the log line. The hide and
/// default _Sync methods behave the same way.
/// </summary>
public void Modes_anim_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event Modes anim");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
    }
    else
    {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
    }
}


public void Modes_hide()
{
    Log.Info("Sending event Modes hide");
    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")) );
}

public void Modes_hide_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event Modes hide");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    else
    {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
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


}
}
