/*
 * Wraps a scene subtree for a single-item background view. The constructor attaches the given
 * root, resolves a Modes node and one itemHolder node inside it, and throws if either is absent.
 * The Modes_ methods send named string events to the Modes state machine, through MarshalAsync,
 * through Marshal, or directly when the _Sync variant is called with marshal false.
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
public class RubyRushContentfreeItemRegularBGViewBase : Node {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushContentfreeItemRegularBGViewBase");
    
    protected Node _root;

    protected Node _modes;

    /// <summary>
    /// Searched beneath _modes, so it must sit inside the Modes node in the scene.
    /// </summary>
    protected Node _itemHolder;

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

    public Node ItemHolder 
    {
        get 
        {
            return _itemHolder;
        }
    }

    /// <summary>
    /// Bounds are copied from root and root is added as a child before lookup. A lookup failure
    /// therefore throws after root is already attached.
    /// </summary>
    public RubyRushContentfreeItemRegularBGViewBase(Node root) : base(root.Game, root.ContentManager) 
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
    /// Order matters: _itemHolder is searched under _modes, which must already be set and non-null.
    /// </summary>
    private void InitializeComponent(Node root) 
    {
        _root = root;

        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

        _itemHolder = _modes.BfSearch<Node>("itemHolder");
        if (_itemHolder == null) throw new ViewVerificationException("Can not find field _itemHolder");

    }

    ///Modes
    public void Modes_winAnim_item() {
        // The lambda reads _modes when MarshalAsync runs it, not when this method is called.
        Log.Info("Sending event Modes winAnim_item");
        _root.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item")));
    }

    /// <summary>
    /// Passing false skips both logging and marshalling and calls SendEvent on the caller's thread;
    /// the default true routes through Game.Marshal.
    /// </summary>
    public void Modes_winAnim_item_Sync(bool marshal = true) {
        if (marshal) {
            Log.Info("Sending event Modes winAnim_item");
            _root.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item")));
        }
        else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("winAnim_item"));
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
