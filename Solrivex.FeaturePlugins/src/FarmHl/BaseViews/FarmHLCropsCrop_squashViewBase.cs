using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
  /// <summary>
  /// View base for the squash crop. It wraps a scene root and exposes one sender per Modes event
  /// name. Each pair sends the same string twice over: the plain method queues it, the _Sync one
  /// runs it before returning.
  /// </summary>
  public class FarmHLCropsCrop_squashViewBase : Pulse.Scene.Node
  {
    /// <summary>
    /// Set once in the constructor and never reassigned here, so after construction it is the node
    /// passed in.
    /// </summary>
    protected Pulse.Scene.Node _root;
    /// <summary>
    /// Never null once the constructor returns, because InitializeComponent throws if the Modes
    /// node is not found.
    /// </summary>
    protected Pulse.Scene.Node _modes;


    public Pulse.Scene.Node SceneRoot => _root;
    public Pulse.Scene.Node Modes => _modes;


    /// <summary>
    /// The root shares this node's game and content manager. It becomes a child, so it is drawn and
    /// updated under this view.
    /// </summary>
    public FarmHLCropsCrop_squashViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // Copy the root's bounds before adding it, so this wrapper occupies the same area as the
      // content it holds.
      BoundingRect = root.BoundingRect;
      AddChild(root);

      // This must run last. If Modes is missing the constructor throws and no view is created,
      // which keeps every sender from meeting a null _modes.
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
    /// Searches breadth first, so when several nodes are named Modes the one nearest the root is
    /// used.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
      if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    }

    /// <summary>
    /// Queues the event on the game's context and returns at once. The state machine may not have
    /// handled it yet when the caller resumes.
    /// </summary>
    public void Modes_step_1()
    {
      Log.Info("Sending event Modes step_1");
      // The lambda reads _modes when it runs, not when it is queued.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
    }

    /// <summary>
    /// Send step_1 event to Game Logic state machine in Modes node in the synchronous mode. 
    /// </summary>
    /// <param name="marshal">Should this event be marshalled to main thread.</param>
    public void Modes_step_1_Sync(bool marshal = true)
    {
      // Marshal blocks until the main thread has sent the event. Calling it from the main thread
      // depends on how Marshal handles reentry.
      if (marshal)
      {
        Log.Info("Sending event Modes step_1");
        Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
      }
      else
      {
        // With no marshalling the event is sent on the calling thread. This is only correct when
        // the caller already owns the state machine's thread, and unlike the marshalled path it
        // writes no log line.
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
    /// Two-number names such as step_3_4 are separate event strings from step_3 and step_4. A state
    /// machine reacts to each only if it defines that exact name.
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
    /// The event strings must match the names in the Modes state machine character for character. A
    /// mismatch raises no error here.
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
    /// This is a static logger named after the class. It is shared by every instance, so log lines
    /// from two squash views cannot be told apart.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_squashViewBase");
  }
}
