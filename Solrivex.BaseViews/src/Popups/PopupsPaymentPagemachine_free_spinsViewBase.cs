/*
 * Wraps a scene subtree, exposes its name node and a count text node nested inside name, and
 * switches name's state machine between the string events "freeRespin" and "default". Construction
 * adopts the subtree's game, content manager and bounding rect, adds it as a child and resolves
 * both nodes. If one is missing, it throws ViewVerificationException. Each event can be queued via
 * ContextMarshaller.MarshalAsync or sent by its _Sync form. That form uses
 * ContextMarshaller.Marshal or, with marshal false, a direct call.
 */
namespace Solrivex.BaseViews.Popups
{
  public class PopupsPaymentPagemachine_free_spinsViewBase : Pulse.Scene.Node
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPagemachine_free_spinsViewBase");

    protected Pulse.Scene.Node _root;
    protected Pulse.Scene.Node _name;
    protected Pulse.Scene.BitmapTextNode _count;
    
    public Pulse.Scene.Node SceneRoot
    {
      get => _root;
    }
    
    public Pulse.Scene.Node Name
    {
      get => _name;
    }
    
    public Pulse.Scene.BitmapTextNode Count
    {
      get => _count;
    }
    
    public PopupsPaymentPagemachine_free_spinsViewBase(Pulse.Scene.Node root):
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
    /// name must be found first because count is searched only beneath name, not from the root. A
    /// count node that sits elsewhere in the tree does not satisfy this check.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root) 
    {
      _root = root;
      _name = _root.BfSearch<Pulse.Scene.Node>("name");
      if (_name == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _name");
      _count = _name.BfSearch<Pulse.Scene.BitmapTextNode>("count");
      if (_count == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
    }
    
    /// <summary>
    /// Logs, then queues a lambda that sends "freeRespin" to name's state machine through
    /// MarshalAsync on the Game.
    /// </summary>
    public void name_freeRespin()
    {
      Log.Info("Sending event name freeRespin");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")));
    }

    /// <summary>
    /// If marshal is true, the send is logged and passed to ContextMarshaller.Marshal. Otherwise it
    /// runs directly on the caller's thread with no log entry.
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
    /// Queues "default" the same way name_freeRespin queues "freeRespin".
    /// </summary>
    public void name_default()
    {
      Log.Info("Sending event name default");
      Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
    }

    /// <summary>
    /// Mirrors name_freeRespin_Sync with "default"; the direct branch writes no log line.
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
