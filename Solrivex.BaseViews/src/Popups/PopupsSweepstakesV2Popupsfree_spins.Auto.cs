/*
 * Wraps a loaded scene subtree in a Node that exposes a "count" text part and a "round" part. The
 * constructor copies the root's bounds, attaches the root as a child and resolves both parts,
 * throwing ViewVerificationException if either is absent. The round methods send the strings "3",
 * "2" or "1" to the round part's state machine, so the digit in each method name is the event
 * string sent. Each comes in a MarshalAsync form and a _Sync form.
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
  public class PopupsSweepstakesV2Popupsfree_spinsViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupsfree_spinsViewBase");

    /// <summary>
    /// Provides an access to the scene root component 
    /// </summary>
    public Node SceneRoot => _root;
    /// <summary>
    /// Provides an access to the scene component count
    /// </summary>
    public BitmapTextNode Count => _count;
    /// <summary>
    /// Provides an access to the scene component round
    /// </summary>
    public Node Round => _round;

    protected Node _root;
    protected BitmapTextNode _count;
    protected Node _round;

    public PopupsSweepstakesV2Popupsfree_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// The lookups run in field order, so if both parts are missing, the exception names _count.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _count = _root.BfSearch<BitmapTextNode>("count") ?? throw new ViewVerificationException("Can not find field _count");
      _round = _root.BfSearch<Node>("round") ?? throw new ViewVerificationException("Can not find field _round");
    }

    /// <summary>
    /// Fire-and-forget form: it hands the send of "3" to Game.MarshalAsync. round_2 and round_1
    /// repeat this with "2" and "1".
    /// </summary>
    public void round_3()
    {
      Log.Info("Sending event round 3");
      Game.MarshalAsync(() => _round.StateMachine.SendEvent(new ParamEvent<string>("3")));
    }

    /// <summary>
    /// With marshal set to false, SendEvent("3") runs on the calling thread with no log line.
    /// Otherwise it goes through Game.Marshal.
    /// </summary>
    public void round_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event round 3");
        Game.Marshal(() => _round.StateMachine.SendEvent(new ParamEvent<string>("3")));
      }
      else
      {
        _round.StateMachine.SendEvent(new ParamEvent<string>("3"));
      }
    }

    public void round_2()
    {
      Log.Info("Sending event round 2");
      Game.MarshalAsync(() => _round.StateMachine.SendEvent(new ParamEvent<string>("2")));
    }

    public void round_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event round 2");
        Game.Marshal(() => _round.StateMachine.SendEvent(new ParamEvent<string>("2")));
      }
      else
      {
        _round.StateMachine.SendEvent(new ParamEvent<string>("2"));
      }
    }

    public void round_1()
    {
      Log.Info("Sending event round 1");
      Game.MarshalAsync(() => _round.StateMachine.SendEvent(new ParamEvent<string>("1")));
    }

    public void round_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event round 1");
        Game.Marshal(() => _round.StateMachine.SendEvent(new ParamEvent<string>("1")));
      }
      else
      {
        _round.StateMachine.SendEvent(new ParamEvent<string>("1"));
      }
    }
  }
}
