/*
 * Wraps an existing scene node as the only child added here and drives the state machine of a
 * descendant node named "Modes" by sending it string events. The constructor takes Game and
 * ContentManager from the given root, copies its BoundingRect, adds the root as a child and then
 * resolves "Modes", so construction fails if that node is absent. Each event has a pair of
 * methods: one hands the send to ContextMarshaller.MarshalAsync, and a _Sync one uses
 * ContextMarshaller.Marshal or, when asked, sends on the calling thread. Every method goes through
 * the _modes field that the constructor sets once.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

using ILogger = MetroLog.ILogger;
using LogManagerFactory = MetroLog.LogManagerFactory;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
  public class FarmHLCropsCrop_red_chilliViewBase : Node
  {
    /// <summary>
    /// A single static logger shared by all instances, named by this class's name string so its
    /// entries can be told apart from other views.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_red_chilliViewBase");

    /// <summary>
    /// Both fields are set only in InitializeComponent and are protected so derived views can reach
    /// the wrapped tree directly.
    /// </summary>
    protected Node _root;
    protected Node _modes;
    public Node SceneRoot => _root;
    public Node Modes => _modes;

    /// <summary>
    /// The root must not be null, because its Game and ContentManager are read in the base call
    /// before the body runs. The root is added as a child before the "Modes" lookup, so a lookup
    /// failure throws out of the constructor and no instance reaches the caller.
    /// </summary>
    public FarmHLCropsCrop_red_chilliViewBase(Node root)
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
    /// _root is assigned first because the search starts from it. The throw guarantees that any
    /// constructed instance has a non-null _modes, which is why the step methods below never check
    /// it.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = this._root.BfSearch<Node>("Modes");
      if (_modes == null)
        throw new ViewVerificationException("Can not find field _modes");  
    }
    /// <summary>
    /// The lambda reads _modes when the marshalled action runs, not when it is queued, and this
    /// method does not await or keep the result of MarshalAsync.
    /// </summary>
    public void Modes_step_1()
    {
      Log.Info("Sending event Modes step_1");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
    }

    /// <summary>
    /// With marshal left at true the send goes through Marshal instead of MarshalAsync. With false
    /// the event is sent directly on the calling thread and no log entry is written.
    /// </summary>
    public void Modes_step_1_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_1");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
      }
    }
    public void Modes_step_3()
    {
      Log.Info("Sending event Modes step_3");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
    }

    public void Modes_step_3_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_3");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
      }
    }
    public void Modes_step_2()
    {
      Log.Info("Sending event Modes step_2");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
    }

    public void Modes_step_2_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_2");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
      }
    }
    public void Modes_step_5()
    {
      Log.Info("Sending event Modes step_5");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
    }

    public void Modes_step_5_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_5");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
      }
    }
    /// <summary>
    /// The string literal is passed unchanged as the ParamEvent payload, so renaming a method does
    /// not change the event sent, and the log text is a separate literal that must be edited
    /// alongside it.
    /// </summary>
    public void Modes_step_3_4()
    {
      Log.Info("Sending event Modes step_3_4");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
    }

    public void Modes_step_3_4_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_3_4");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
      }
    }
    /// <summary>
    /// Two-number names such as step_0_1 are just different literals; the code treats them exactly
    /// like single-step events.
    /// </summary>
    public void Modes_step_0_1()
    {
      Log.Info("Sending event Modes step_0_1");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
    }

    public void Modes_step_0_1_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_0_1");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
      }
    }
    public void Modes_step_2_3()
    {
      Log.Info("Sending event Modes step_2_3");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
    }

    public void Modes_step_2_3_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_2_3");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
      }
    }
    public void Modes_step_4_5()
    {
      Log.Info("Sending event Modes step_4_5");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
    }

    public void Modes_step_4_5_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_4_5");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
      }
    }
    public void Modes_step_1_2()
    {
      Log.Info("Sending event Modes step_1_2");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
    }

    public void Modes_step_1_2_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_1_2");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
      }
    }
    public void Modes_step_4()
    {
      Log.Info("Sending event Modes step_4");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
    }

    public void Modes_step_4_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_4");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
      }
    }
    /// <summary>
    /// Async and sync calls all reach the same state machine, so the order in which their events
    /// arrive depends on when each marshalled action actually runs.
    /// </summary>
    public void Modes_step_0()
    {
      Log.Info("Sending event Modes step_0");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
    }

    public void Modes_step_0_Sync(bool marshal = true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes step_0");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
      }
    }
  }
}
