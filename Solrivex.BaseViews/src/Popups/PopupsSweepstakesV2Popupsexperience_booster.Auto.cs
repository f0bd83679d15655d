/*
 * Wraps a loaded scene subtree in a Node that exposes a "count" text part and an "xp_booster_type"
 * part. The constructor copies the root's bounds, attaches the root as a child and resolves both
 * parts, throwing ViewVerificationException if either is absent. The big/small methods switch the
 * type part's state machine by sending "big" or "small". Each comes as an async-marshalled form
 * and a _Sync form.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System.Timers;

namespace Solrivex.BaseViews.Popups
{
  public class PopupsSweepstakesV2Popupsexperience_boosterViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupsexperience_boosterViewBase");

    /// <summary>
    /// Provides an access to the scene root component 
    /// </summary>
    public Node SceneRoot => _root;
    /// <summary>
    /// Provides an access to the scene component count
    /// </summary>
    public BitmapTextNode Count => _count;
    /// <summary>
    /// Provides an access to the scene component xp_booster_type
    /// </summary>
    public Node Xp_booster_type => _xp_booster_type;

    protected Node _root;
    protected BitmapTextNode _count;
    protected Node _xp_booster_type;

    public PopupsSweepstakesV2Popupsexperience_boosterViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// Both parts are searched from the root, and _count must be a BitmapTextNode. A node with the
    /// right name but another type yields null here and fails just as a missing one does.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _count = _root.BfSearch<BitmapTextNode>("count") ?? throw new ViewVerificationException("Can not find field _count");
      _xp_booster_type = _root.BfSearch<Node>("xp_booster_type") ?? throw new ViewVerificationException("Can not find field _xp_booster_type");
    }

    /// <summary>
    /// Queues the "big" event through Game.MarshalAsync. The "small" pair below differs only in the
    /// event string.
    /// </summary>
    public void xp_booster_type_big()
    {
      Log.Info("Sending event xp_booster_type big");
      Game.MarshalAsync(() => _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("big")));
    }

    /// <summary>
    /// With marshal set to true (the default), the send goes through Game.Marshal. With false, it
    /// runs on the caller's thread and is not logged.
    /// </summary>
    public void xp_booster_type_big_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event xp_booster_type big");
        Game.Marshal(() => _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("big")));
      }
      else
      {
        _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("big"));
      }
    }

    public void xp_booster_type_small()
    {
      Log.Info("Sending event xp_booster_type small");
      Game.MarshalAsync(() => _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("small")));
    }

    public void xp_booster_type_small_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event xp_booster_type small");
        Game.Marshal(() => _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("small")));
      }
      else
      {
        _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("small"));
      }
    }
  }
}
