/*
 * Wraps a scene subtree, exposes its count text node and a round node, and drives round's state
 * machine with the string events "3", "2" and "1". Construction adopts the subtree's game, content
 * manager and bounding rect, adds it as a child and resolves both nodes. If either node is absent,
 * it throws ViewVerificationException. Each event has a form that hands the send to
 * ContextMarshaller.MarshalAsync for the Game. It also has a _Sync form that goes through
 * ContextMarshaller.Marshal or, when marshal is false, sends on the calling thread.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagefree_spinsViewBase : Pulse.Scene.Node
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagefree_spinsViewBase");

    protected Pulse.Scene.Node _root;
    protected Pulse.Scene.BitmapTextNode _count;
    protected Pulse.Scene.Node _round;
    
    public Pulse.Scene.Node SceneRoot
    {
      get => _root;
    }
    
    public Pulse.Scene.BitmapTextNode Count
    {
      get => _count;
    }
    
    public Pulse.Scene.Node Round
    {
      get => _round;
    }
    
    public PopupsPaymentPagefree_spinsViewBase(Pulse.Scene.Node root):
      base(root.Game, root.ContentManager)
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
    /// count is resolved before round, so when both are missing the exception names _count.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root) 
    {
      _root = root;
      _count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
      if (_count == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
      _round = _root.BfSearch<Pulse.Scene.Node>("round");
      if (_round == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round");
    }
    
    /// <summary>
    /// Logs, then passes MarshalAsync a lambda that sends "3" to round's state machine; the lambda
    /// reads _round only when it runs.
    /// </summary>
    public void round_3()
    {
      Log.Info("Sending event round 3");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
    }

    /// <summary>
    /// With marshal true the send goes through ContextMarshaller.Marshal. With marshal false,
    /// SendEvent is called directly on the caller's thread and no log line is written.
    /// </summary>
    public void round_3_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event round 3");
        Pulse.ContextMarshaller.Marshal(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
      }
      else
      {
        _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
      }
    }

    /// <summary>
    /// Same as round_3, but the event carries "2".
    /// </summary>
    public void round_2()
    {
      Log.Info("Sending event round 2");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")));
    }

    /// <summary>
    /// Same branching as round_3_Sync, with "2"; only the marshalled branch logs.
    /// </summary>
    public void round_2_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event round 2");
        Pulse.ContextMarshaller.Marshal(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")));
      }
      else
      {
        _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
      }
    }

    /// <summary>
    /// Same as round_3, but the event carries "1".
    /// </summary>
    public void round_1()
    {
      Log.Info("Sending event round 1");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")));
    }

    /// <summary>
    /// Same branching as round_3_Sync, with "1"; the direct branch skips both marshalling and
    /// logging.
    /// </summary>
    public void round_1_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event round 1");
        Pulse.ContextMarshaller.Marshal(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")));
      }
      else
      {
        _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
      }
    }
  }
}
