/*
 * Wraps a scene subtree for an item background view and gives typed access to named nodes inside
 * it. The constructor attaches the supplied root node as a child, finds a Modes node under it and
 * two item holder nodes inside Modes, and exposes them as read-only properties. Each public Modes_
 * method sends one named string event to the Modes node's state machine. The plain variant hands
 * the send to the game's MarshalAsync. The _Sync variant either goes through Marshal or sends
 * directly. Every event method relies on _modes, which the constructor guarantees is non-null
 * because a failed lookup throws before the object exists.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Resource;
using Pulse.Events;
using Solrivex.Shared;
using Pulse;
using Pulse.Graphics;
using Pulse.Video;
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews {
public class RubyRushContentfreeItemBigBGViewBase : Node {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushContentfreeItemBigBGViewBase");
    
    /// <summary>
    /// The node passed to the constructor; its Game is also the one used to marshal every event
    /// send.
    /// </summary>
    protected Node _root;

    /// <summary>
    /// Node whose state machine receives every event this class sends; found by name under _root.
    /// </summary>
    protected Node _modes;

    /// <summary>
    /// Looked up under _modes, not _root, so the scene must nest this node inside Modes.
    /// </summary>
    protected Node _itemHolder_1;

    protected Node _itemHolder_0;

    public Node SceneRoot 
    {
        get 
        {
            return _root;
        }
    }

    public Node Modes 
    {
        get 
        {
            return _modes;
        }
    }

    public Node ItemHolder_1 
    {
        get 
        {
            return _itemHolder_1;
        }
    }

    public Node ItemHolder_0 
    {
        get 
        {
            return _itemHolder_0;
        }
    }

    /// <summary>
    /// Copies the root's BoundingRect so this wrapper takes the same bounds, adds root as a child,
    /// and only then resolves the named nodes. A missing node throws ViewVerificationException out
    /// of the constructor after root has already been added.
    /// </summary>
    public RubyRushContentfreeItemBigBGViewBase(Node root) : base(root.Game, root.ContentManager) 
    {
        Log.Trace("Constructor");
        BoundingRect = root.BoundingRect;
        AddChild(root);
        InitializeComponent(root);
    }

    /// <summary>
    /// The lifecycle hooks only trace and then defer to the base Node implementation.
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
    /// Modes must be resolved first because both item holders are searched beneath it. Each null
    /// result throws with the field name, so a scene lacking any of the three nodes fails at
    /// construction.
    /// </summary>
    private void InitializeComponent(Node root) 
    {
        _root = root;

        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

        _itemHolder_1 = _modes.BfSearch<Node>("itemHolder_1");
        if (_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");

        _itemHolder_0 = _modes.BfSearch<Node>("itemHolder_0");
        if (_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");

    }

    ///Modes
    public void Modes_show_itemMini() {
        // Logs, then passes the send to MarshalAsync. The lambda reads _modes and builds the event
        // when it runs, not when it is queued.
        Log.Info("Sending event Modes show_itemMini");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_itemMini")));
    }

    /// <summary>
    /// With marshal true, the default, the send goes through Game.Marshal. With false, the event is
    /// sent at once on the calling thread and no Info log is written.
    /// </summary>
    public void Modes_show_itemMini_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes show_itemMini");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_itemMini")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show_itemMini"));
        }
    }

    public void Modes_winAnim_itemMini() {
        Log.Info("Sending event Modes winAnim_itemMini");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_itemMini")));
    }

    public void Modes_winAnim_itemMini_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes winAnim_itemMini");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_itemMini")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_itemMini"));
        }
    }

    public void Modes_show_item() {
        Log.Info("Sending event Modes show_item");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_item")));
    }

    public void Modes_show_item_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes show_item");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_item")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show_item"));
        }
    }

    public void Modes_static_item() {
        Log.Info("Sending event Modes static_item");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_item")));
    }

    public void Modes_static_item_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes static_item");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_item")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("static_item"));
        }
    }

    public void Modes_winAnim_item() {
        Log.Info("Sending event Modes winAnim_item");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item")));
    }

    public void Modes_winAnim_item_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes winAnim_item");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item"));
        }
    }

    public void Modes_static_itemMini() {
        Log.Info("Sending event Modes static_itemMini");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_itemMini")));
    }

    public void Modes_static_itemMini_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes static_itemMini");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_itemMini")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("static_itemMini"));
        }
    }

    public void Modes_hide_item() {
        Log.Info("Sending event Modes hide_item");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_item")));
    }

    public void Modes_hide_item_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes hide_item");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_item")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_item"));
        }
    }

}
}
