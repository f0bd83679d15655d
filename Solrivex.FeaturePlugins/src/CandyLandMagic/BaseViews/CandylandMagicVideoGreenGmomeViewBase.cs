// Do not modify code, it is generated automatically
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
  /// <summary>
  /// Wraps a loaded scene node: the constructor adds it as a child and resolves three state-holding
  /// nodes beneath it. The remaining methods send fixed string events to one of those nodes' state
  /// machines. bagColorStates receives the bag_0 to bag_3 events, while greenGnomeAnimStates and
  /// bagAnimStates receive anim_* events. This view handles no input and subscribes to nothing, so
  /// it keeps the base Dispose.
  /// </summary>
  public class CandylandMagicVideoGreenGmomeViewBase : Node
  {
    /// <summary>
    /// Shared by all instances; lifecycle steps log at Trace level and each sent event logs at
    /// Info.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicVideoGreenGmomeViewBase");
    /// <summary>
    /// The node given to the constructor, also returned by SceneRoot.
    /// </summary>
    protected Node _root;
    /// <summary>
    /// Found by name directly under _root. The other two state nodes are searched inside it, so it
    /// is the parent scope for both lookups.
    /// </summary>
    protected Node _bagColorStates;
    /// <summary>
    /// Found only inside _bagColorStates; it receives the anim_throw, anim_walk, anim_idle_1,
    /// anim_idle_2 and anim_jump_take events.
    /// </summary>
    protected Node _greenGnomeAnimStates;
    /// <summary>
    /// Also found inside _bagColorStates; it receives anim_throw, anim_walk, anim_jump_take and
    /// anim_empty.
    /// </summary>
    protected Node _bagAnimStates;

    public Node SceneRoot {
      get { return _root; }
    }

    public Node BagColorStates {
      get { return _bagColorStates; }
    }

    public Node GreenGnomeAnimStates {
      get { return _greenGnomeAnimStates; }
    }

    public Node BagAnimStates {
      get { return _bagAnimStates; }
    }

    /// <summary>
    /// Takes Game and ContentManager from root and copies root's bounding rect before attaching it
    /// as a child. InitializeComponent then throws ViewVerificationException if any lookup fails,
    /// so a constructed instance always has all four fields set.
    /// </summary>
    public CandylandMagicVideoGreenGmomeViewBase (Node root) : base (root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      this.BoundingRect = root.BoundingRect;
      this.AddChild (root);
      InitializeComponent (root);
    }

    /// <summary>
    /// Only logs and defers to the base; an override should still call base.
    /// </summary>
    protected override void OnInitialize ()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize ();
    }

    protected override void OnDeinitialize ()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize ();
    }

    /// <summary>
    /// _bagColorStates must be resolved before the other two, because both are searched under it
    /// rather than under _root. A node with the right name outside bagColorStates would fail
    /// verification.
    /// </summary>
    void InitializeComponent (Node root)
    {
      _root = root;
      _bagColorStates = _root.BfSearch<Node> ("bagColorStates");
      if (_bagColorStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bagColorStates");
      _greenGnomeAnimStates = _bagColorStates.BfSearch<Node> ("greenGnomeAnimStates");
      if (_greenGnomeAnimStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _greenGnomeAnimStates");
      _bagAnimStates = _bagColorStates.BfSearch<Node> ("bagAnimStates");
      if (_bagAnimStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bagAnimStates");
    }

    /// <summary>
    /// Passes the send to ContextMarshaller.MarshalAsync with Game; the lambda reads
    /// _bagColorStates when it runs. Each plain method below follows this shape, changing only the
    /// target node and the string.
    /// </summary>
    public void bagColorStates_bag_2()
    {
        Log.Info("Sending event bagColorStates bag_2");
        ContextMarshaller.MarshalAsync(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
    }

    /// <summary>
    /// When marshal is true, this logs and uses ContextMarshaller.Marshal, whereas the plain method
    /// uses MarshalAsync. When marshal is false, SendEvent is called directly on the calling thread
    /// without a log line.
    /// </summary>
    public void bagColorStates_bag_2_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagColorStates bag_2");
            ContextMarshaller.Marshal(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
        } else {
            _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2"));
        }
    }

    /// <summary>
    /// Sends "bag_3"; together with bag_0, bag_1 and bag_2, this makes four values sent to the same
    /// state machine.
    /// </summary>
    public void bagColorStates_bag_3()
    {
        Log.Info("Sending event bagColorStates bag_3");
        ContextMarshaller.MarshalAsync(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
    }

    public void bagColorStates_bag_3_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagColorStates bag_3");
            ContextMarshaller.Marshal(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
        } else {
            _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3"));
        }
    }

    public void bagColorStates_bag_1()
    {
        Log.Info("Sending event bagColorStates bag_1");
        ContextMarshaller.MarshalAsync(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
    }

    public void bagColorStates_bag_1_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagColorStates bag_1");
            ContextMarshaller.Marshal(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
        } else {
            _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
        }
    }

    public void bagColorStates_bag_0()
    {
        Log.Info("Sending event bagColorStates bag_0");
        ContextMarshaller.MarshalAsync(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0")));
    }

    public void bagColorStates_bag_0_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagColorStates bag_0");
            ContextMarshaller.Marshal(Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0")));
        } else {
            _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0"));
        }
    }

    /// <summary>
    /// Sends "anim_throw" to the gnome's state machine only. bagAnimStates_anim_throw sends the
    /// same string to the bag, so driving both takes two calls.
    /// </summary>
    public void greenGnomeAnimStates_anim_throw()
    {
        Log.Info("Sending event greenGnomeAnimStates anim_throw");
        ContextMarshaller.MarshalAsync(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
    }

    public void greenGnomeAnimStates_anim_throw_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event greenGnomeAnimStates anim_throw");
            ContextMarshaller.Marshal(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
        } else {
            _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw"));
        }
    }

    /// <summary>
    /// Gnome-only "anim_walk"; the bag has a separate method with the same event name.
    /// </summary>
    public void greenGnomeAnimStates_anim_walk()
    {
        Log.Info("Sending event greenGnomeAnimStates anim_walk");
        ContextMarshaller.MarshalAsync(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
    }

    public void greenGnomeAnimStates_anim_walk_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event greenGnomeAnimStates anim_walk");
            ContextMarshaller.Marshal(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
        } else {
            _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk"));
        }
    }

    /// <summary>
    /// There are two idle events, anim_idle_1 and anim_idle_2, and both are sent only to the gnome;
    /// bagAnimStates has no idle method.
    /// </summary>
    public void greenGnomeAnimStates_anim_idle_2()
    {
        Log.Info("Sending event greenGnomeAnimStates anim_idle_2");
        ContextMarshaller.MarshalAsync(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
    }

    public void greenGnomeAnimStates_anim_idle_2_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event greenGnomeAnimStates anim_idle_2");
            ContextMarshaller.Marshal(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
        } else {
            _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2"));
        }
    }

    /// <summary>
    /// Gnome's "anim_jump_take"; its counterpart for the bag is bagAnimStates_anim_jump_take.
    /// </summary>
    public void greenGnomeAnimStates_anim_jump_take()
    {
        Log.Info("Sending event greenGnomeAnimStates anim_jump_take");
        ContextMarshaller.MarshalAsync(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
    }

    public void greenGnomeAnimStates_anim_jump_take_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event greenGnomeAnimStates anim_jump_take");
            ContextMarshaller.Marshal(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
        } else {
            _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take"));
        }
    }

    public void greenGnomeAnimStates_anim_idle_1()
    {
        Log.Info("Sending event greenGnomeAnimStates anim_idle_1");
        ContextMarshaller.MarshalAsync(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
    }

    public void greenGnomeAnimStates_anim_idle_1_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event greenGnomeAnimStates anim_idle_1");
            ContextMarshaller.Marshal(Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
        } else {
            _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1"));
        }
    }

    /// <summary>
    /// Same string as greenGnomeAnimStates_anim_throw, but delivered to _bagAnimStates' own state
    /// machine.
    /// </summary>
    public void bagAnimStates_anim_throw()
    {
        Log.Info("Sending event bagAnimStates anim_throw");
        ContextMarshaller.MarshalAsync(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
    }

    /// <summary>
    /// Follows the same _Sync pattern: marshal defaults to true, and passing false skips both the
    /// marshaller and the log.
    /// </summary>
    public void bagAnimStates_anim_throw_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagAnimStates anim_throw");
            ContextMarshaller.Marshal(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
        } else {
            _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw"));
        }
    }

    public void bagAnimStates_anim_walk()
    {
        Log.Info("Sending event bagAnimStates anim_walk");
        ContextMarshaller.MarshalAsync(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
    }

    public void bagAnimStates_anim_walk_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagAnimStates anim_walk");
            ContextMarshaller.Marshal(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
        } else {
            _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk"));
        }
    }

    public void bagAnimStates_anim_jump_take()
    {
        Log.Info("Sending event bagAnimStates anim_jump_take");
        ContextMarshaller.MarshalAsync(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
    }

    public void bagAnimStates_anim_jump_take_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagAnimStates anim_jump_take");
            ContextMarshaller.Marshal(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
        } else {
            _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take"));
        }
    }

    /// <summary>
    /// Sends "anim_empty", which exists only for bagAnimStates; the gnome has no equivalent method.
    /// </summary>
    public void bagAnimStates_anim_empty()
    {
        Log.Info("Sending event bagAnimStates anim_empty");
        ContextMarshaller.MarshalAsync(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty")));
    }

    /// <summary>
    /// Synchronous form of bagAnimStates_anim_empty; it sends through ContextMarshaller.Marshal
    /// unless marshal is false.
    /// </summary>
    public void bagAnimStates_anim_empty_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event bagAnimStates anim_empty");
            ContextMarshaller.Marshal(Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty")));
        } else {
            _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty"));
        }
    }
  }
}
