/*
 * Takes a scene subtree, exposes its count text node and a round node, and sends the string events
 * "3", "2" or "1" to round's state machine. Construction copies the subtree's game, content
 * manager and bounding rect, attaches it as a child and looks up both nodes. A missing node raises
 * ViewVerificationException. Each event can be queued with ContextMarshaller.MarshalAsync or sent
 * by its _Sync method, which uses ContextMarshaller.Marshal unless marshal is false; in that case
 * the send runs directly on the caller's thread.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagefree_spins_tooltipViewBase : Pulse.Scene.Node
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagefree_spins_tooltipViewBase");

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
    
    public PopupsPaymentPagefree_spins_tooltipViewBase(Pulse.Scene.Node root):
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
    /// Both nodes are searched from the root, count first; the first null result throws and stops
    /// the method.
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
    /// Writes the log entry, then queues a lambda that sends "3" to round's state machine through
    /// MarshalAsync on the Game.
    /// </summary>
    public void round_3()
    {
      Log.Info("Sending event round 3");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")));
    }

    /// <summary>
    /// When marshal is true, the send is logged and routed through ContextMarshaller.Marshal. When
    /// it is false, SendEvent runs immediately on the calling thread without a log entry.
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
    /// Queues the "2" event the same way round_3 queues "3".
    /// </summary>
    public void round_2()
    {
      Log.Info("Sending event round 2");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")));
    }

    /// <summary>
    /// Mirrors round_3_Sync with "2".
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
    /// Queues the "1" event the same way round_3 queues "3".
    /// </summary>
    public void round_1()
    {
      Log.Info("Sending event round 1");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")));
    }

    /// <summary>
    /// Mirrors round_3_Sync with "1"; only the marshalled path logs.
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
