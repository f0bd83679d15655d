/*
 * Wraps a scene subtree for an item background view that has a lock overlay. It finds four named
 * nodes in order: Modes under the root, then lockStates and two item holders under Modes. Any
 * missing node throws from the constructor. Two independent state machines are driven from here.
 * Modes_ methods send item events to the Modes node, and lockStates_ methods send lock events to
 * the lockStates node; an event sent to one never reaches the other. Each event has a variant that
 * marshals through MarshalAsync and a _Sync variant that uses Marshal or, with marshal false,
 * sends directly.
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
public class RubyRushContentgoldItemBigBGViewBase : Node {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushContentgoldItemBigBGViewBase");
    
    /// <summary>
    /// Source of the Game instance used for every marshalled send.
    /// </summary>
    protected Node _root;

    protected Node _modes;

    /// <summary>
    /// A second state-machine node, separate from _modes, that receives only the lock_ events. It
    /// is searched under _modes, so it must be nested inside the Modes node.
    /// </summary>
    protected Node _lockStates;

    /// <summary>
    /// Like _itemHolder_0, this is looked up beneath _modes and is exposed read-only through a
    /// property.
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

    public Node LockStates 
    {
        get 
        {
            return _lockStates;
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
    /// Sets bounds from root and attaches root before resolving nodes. If InitializeComponent
    /// throws ViewVerificationException, construction fails with root already added as a child.
    /// </summary>
    public RubyRushContentgoldItemBigBGViewBase(Node root) : base(root.Game, root.ContentManager) 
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
    /// _modes is resolved first because lockStates and both item holders are all searched beneath
    /// it. The remaining three lookups do not depend on one another. Each null result throws with
    /// that field's name.
    /// </summary>
    private void InitializeComponent(Node root) 
    {
        _root = root;

        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

        _lockStates = _modes.BfSearch<Node>("lockStates");
        if (_lockStates == null) throw new ViewVerificationException("Can not find field _lockStates");

        _itemHolder_1 = _modes.BfSearch<Node>("itemHolder_1");
        if (_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");

        _itemHolder_0 = _modes.BfSearch<Node>("itemHolder_0");
        if (_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");

    }

    ///Modes
    public void Modes_show_itemMini() {
        // Logs first, then queues the send via MarshalAsync. The lambda reads _modes at the time
        // it runs.
        Log.Info("Sending event Modes show_itemMini");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_itemMini")));
    }

    /// <summary>
    /// The default marshal true runs the send through Game.Marshal. With false, the event goes
    /// straight to the state machine on the calling thread without an Info log.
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

    /// <summary>
    /// Item events all follow the same pattern and differ only in the event string passed to the
    /// Modes state machine.
    /// </summary>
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

    ///lockStates
    public void lockStates_lock_open() {
        // Lock events target _lockStates, not _modes, so these calls do not change the Modes state
        // machine's current state.
        Log.Info("Sending event lockStates lock_open");
        _root.Game.MarshalAsync(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_open")));
    }

    /// <summary>
    /// Marshal false skips the log and sends on the caller's thread; true uses Game.Marshal.
    /// </summary>
    public void lockStates_lock_open_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event lockStates lock_open");
            _root.Game.Marshal(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_open")));
        }
        else {
            _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_open"));
        }
    }

    public void lockStates_lock_hide() {
        Log.Info("Sending event lockStates lock_hide");
        _root.Game.MarshalAsync(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_hide")));
    }

    public void lockStates_lock_hide_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event lockStates lock_hide");
            _root.Game.Marshal(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_hide")));
        }
        else {
            _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_hide"));
        }
    }

    /// <summary>
    /// The lambda captures this object, so _lockStates is read when MarshalAsync runs it.
    /// </summary>
    public void lockStates_lock_disappear() {
        Log.Info("Sending event lockStates lock_disappear");
        _root.Game.MarshalAsync(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_disappear")));
    }

    public void lockStates_lock_disappear_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event lockStates lock_disappear");
            _root.Game.Marshal(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_disappear")));
        }
        else {
            _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_disappear"));
        }
    }

    /// <summary>
    /// Same dispatch as the other lockStates methods, with the event name lock_idle.
    /// </summary>
    public void lockStates_lock_idle() {
        Log.Info("Sending event lockStates lock_idle");
        _root.Game.MarshalAsync(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_idle")));
    }

    /// <summary>
    /// Only the marshalled branch writes the Info log; the direct branch sends silently.
    /// </summary>
    public void lockStates_lock_idle_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event lockStates lock_idle");
            _root.Game.Marshal(() => _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_idle")));
        }
        else {
            _lockStates.StateMachine.SendEvent(new ParamEvent<string>("lock_idle"));
        }
    }

}
}
