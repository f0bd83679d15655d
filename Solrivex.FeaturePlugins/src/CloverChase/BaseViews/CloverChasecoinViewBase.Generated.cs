/*
 * Wraps a loaded scene node tree as the Clover Chase coin view. The constructor adopts the root,
 * copies its bounds, and looks up Modes, then HolderEnd and HolderStart beneath Modes, throwing
 * ViewVerificationException on the first one missing. Animation is driven by sending "anim" or
 * "default" to the Modes state machine, either through ContextMarshaller or, in the _Sync form
 * with marshal false, directly on the caller's thread.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
  public class CloverChasecoinViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(CloverChasecoinViewBase));

    protected Node _root;
    protected Node _modes;
    protected Node _holderEnd;
    protected Node _holderStart;

    public Node SceneRoot
    {
      get => _root;
    }

    public Node Modes
    {
      get => _modes;
    }

    public Node HolderEnd
    {
      get => _holderEnd;
    }

    public Node HolderStart
    {
      get => _holderStart;
    }

    public CloverChasecoinViewBase(Node root)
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
    /// HolderEnd and HolderStart are searched under Modes, not under root, so both must sit inside
    /// the Modes subtree.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");

      if (_modes == null)
        throw new ViewVerificationException("Can not find field _modes");

      _holderEnd = _modes.BfSearch<Node>("HolderEnd");

      if (_holderEnd == null)
        throw new ViewVerificationException("Can not find field _holderEnd");

      _holderStart = _modes.BfSearch<Node>("HolderStart");

      if (_holderStart == null)
        throw new ViewVerificationException("Can not find field _holderStart");

    }

    /// <summary>
    /// Like every send here, this targets _modes, which is non-null once construction has finished.
    /// </summary>
    public void Modes_anim()
    {
      Log.Info("Sending event Modes anim");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
    }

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

    public void Modes_default()
    {
      Log.Info("Sending event Modes default");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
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
