/*
 * Wraps a scene subtree and exposes a name node, two text nodes beneath name (machine_id and a
 * count), and a count found from the root. The view sends the string events "freeRespin" and
 * "default" to name's state machine. Construction adopts the subtree's game, content manager and
 * bounding rect, adds it as a child and resolves all four nodes, throwing
 * ViewVerificationException on the first one missing. Events are either queued through
 * ContextMarshaller.MarshalAsync or sent by _Sync methods via ContextMarshaller.Marshal. With
 * marshal false, they are sent directly.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagemachine_free_spins_tooltipViewBase : Pulse.Scene.Node
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagemachine_free_spins_tooltipViewBase");

    protected Pulse.Scene.Node _root;
    protected Pulse.Scene.Node _name;
    protected Pulse.Scene.BitmapTextNode _machine_id;
    protected Pulse.Scene.BitmapTextNode _namecount;
    protected Pulse.Scene.BitmapTextNode _rootcount;
    
    public Pulse.Scene.Node SceneRoot
    {
      get => _root;
    }
    
    public Pulse.Scene.Node Name
    {
      get => _name;
    }
    
    public Pulse.Scene.BitmapTextNode Machine_id
    {
      get => _machine_id;
    }
    
    public Pulse.Scene.BitmapTextNode Namecount
    {
      get => _namecount;
    }
    
    public Pulse.Scene.BitmapTextNode Rootcount
    {
      get => _rootcount;
    }
    
    public PopupsPaymentPagemachine_free_spins_tooltipViewBase(Pulse.Scene.Node root):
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
    /// name is resolved first because machine_id and namecount are searched beneath it. namecount
    /// and rootcount both look for "count", one search starting from name and one from root. Which
    /// node the root search returns depends on BfSearch's order, so both fields may end up holding
    /// the same node.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root) 
    {
      _root = root;
      _name = _root.BfSearch<Pulse.Scene.Node>("name");
      if (_name == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _name");
      _machine_id = _name.BfSearch<Pulse.Scene.BitmapTextNode>("machine_id");
      if (_machine_id == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machine_id");
      _namecount = _name.BfSearch<Pulse.Scene.BitmapTextNode>("count");
      if (_namecount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _namecount");
      _rootcount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
      if (_rootcount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rootcount");
    }
    
    /// <summary>
    /// Logs, then hands MarshalAsync a lambda that sends "freeRespin" to name's state machine.
    /// </summary>
    public void name_freeRespin()
    {
      Log.Info("Sending event name freeRespin");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")));
    }

    /// <summary>
    /// With marshal true, the event is logged and sent through ContextMarshaller.Marshal. With
    /// marshal false, SendEvent is called on the current thread and nothing is logged.
    /// </summary>
    public void name_freeRespin_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event name freeRespin");
        Pulse.ContextMarshaller.Marshal(Game, ()=>_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")));
      }
      else
      {
        _name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin"));
      }
    }

    /// <summary>
    /// Queues "default" to name's state machine the same way name_freeRespin queues "freeRespin".
    /// </summary>
    public void name_default()
    {
      Log.Info("Sending event name default");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
    }

    /// <summary>
    /// Same branching as name_freeRespin_Sync, sending "default"; only the marshalled path logs.
    /// </summary>
    public void name_default_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event name default");
        Pulse.ContextMarshaller.Marshal(Game, ()=>_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
      }
      else
      {
        _name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
      }
    }
  }
}
