using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
  /// <summary>
  /// View base for the strawberry crop. It has the same layout and event names as the squash view,
  /// so code can drive both crops with identical step sequences.
  /// </summary>
  public class FarmHLCropsCrop_strawberryViewBase : Pulse.Scene.Node
  {
    /// <summary>
    /// Set once in the constructor from the node passed in, and exposed read-only as SceneRoot.
    /// </summary>
    protected Pulse.Scene.Node _root;
    /// <summary>
    /// Never null after construction, because a missing Modes node makes the constructor throw.
    /// </summary>
    protected Pulse.Scene.Node _modes;


    public Pulse.Scene.Node SceneRoot => _root;
    public Pulse.Scene.Node Modes => _modes;


    /// <summary>
    /// Builds on the root's game and content manager. The root is then added as a child, so its
    /// lifetime follows this view.
    /// </summary>
    public FarmHLCropsCrop_strawberryViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // Bounds are copied before AddChild, so this view reports the same rectangle as the content
      // it wraps.
      BoundingRect = root.BoundingRect;
      AddChild(root);

      // Lookup comes last. A failed search leaves no half-built view behind, since the exception
      // aborts construction.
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
    /// A breadth-first search means the Modes node closest to the root wins if there are several.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
      if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    }

    /// <summary>
    /// Fire and forget. The event is queued to the game's context and may be processed after this
    /// method returns.
    /// </summary>
    public void Modes_step_1()
    {
      Log.Info("Sending event Modes step_1");
      // _modes is read inside the queued lambda at run time, which is safe because the field is
      // set once.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
    }

    /// <summary>
    /// Send step_1 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_1_Sync(bool marshal = true)
    {
      // The marshalled path waits for the main thread to send the event, so ordering with the
      // caller is guaranteed.
      if (marshal)
      {
        Log.Info("Sending event Modes step_1");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
      }
      else
      {
        // This sends on the current thread with no log entry. Use it only from the thread that
        // owns the state machine.
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1"));
      }
    }

    public void Modes_step_3()
    {
      Log.Info("Sending event Modes step_3");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
    }

    /// <summary>
    /// Send step_3 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3"));
      }
    }

    public void Modes_step_2()
    {
      Log.Info("Sending event Modes step_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
    }

    /// <summary>
    /// Send step_2 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2"));
      }
    }

    public void Modes_step_5()
    {
      Log.Info("Sending event Modes step_5");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5")));
    }

    /// <summary>
    /// Send step_5 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5"));
      }
    }


    /// <summary>
    /// Transition events such as step_3_4 are their own strings. The state machine must define each
    /// name for it to have any effect.
    /// </summary>
    public void Modes_step_3_4()
    {
      Log.Info("Sending event Modes step_3_4");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_4")));
    }

    /// <summary>
    /// Send step_3_4 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_3_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_3_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_4")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_4"));
      }
    }
    /// <summary>
    /// Unknown event names raise no error here, so a typo shows up only as a crop that does not
    /// change.
    /// </summary>
    public void Modes_step_0_1()
    {
      Log.Info("Sending event Modes step_0_1");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1")));
    }

    /// <summary>
    /// Send step_0_1 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_0_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_0_1");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1"));
      }
    }


    public void Modes_step_2_3()
    {
      Log.Info("Sending event Modes step_2_3");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3")));
    }

    /// <summary>
    /// Send step_2_3 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_2_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_2_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3"));
      }
    }
    public void Modes_step_4_5()
    {
      Log.Info("Sending event Modes step_4_5");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4_5")));
    }

    /// <summary>
    /// Send step_4_5 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_4_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_4_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4_5")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4_5"));
      }
    }


    public void Modes_step_1_2()
    {
      Log.Info("Sending event Modes step_1_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2")));
    }

    /// <summary>
    /// Send step_1_2 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_1_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_1_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2"));
      }
    }

    public void Modes_step_4()
    {
      Log.Info("Sending event Modes step_4");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
    }

    /// <summary>
    /// Send step_4 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4"));
      }
    }

    public void Modes_step_0()
    {
      Log.Info("Sending event Modes step_0");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
    }

    /// <summary>
    /// Send step_0 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes step_0");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0"));
      }
    }
    /// <summary>
    /// This is a static logger shared by all strawberry views and named after the class.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_strawberryViewBase");
  }
}
