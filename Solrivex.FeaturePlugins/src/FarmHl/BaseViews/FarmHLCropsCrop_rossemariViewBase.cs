/*
 * Holds a given scene node as its child and sends string events to the state machine of a node
 * named "Modes" found beneath it. Construction copies Game, ContentManager and BoundingRect from
 * the root, attaches the root and then looks up "Modes", throwing ViewVerificationException if it
 * is missing. For every event there is a method that queues the send through
 * ContextMarshaller.MarshalAsync. There is also a _Sync method that uses
 * ContextMarshaller.Marshal, or sends on the calling thread when marshal is false. All sends share
 * the _modes field resolved once in the constructor.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

using ILogger = MetroLog.ILogger;
using LogManagerFactory = MetroLog.LogManagerFactory;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
  public class FarmHLCropsCrop_rossemariViewBase : Node
  {
    /// <summary>
    /// Static and shared by every instance; the name string ties its log entries to this class.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_rossemariViewBase");

    /// <summary>
    /// Assigned once in InitializeComponent and left protected so subclasses can use the wrapped
    /// tree and the "Modes" node.
    /// </summary>
    protected Node _root;
    protected Node _modes;
    public Node SceneRoot => _root;
    public Node Modes => _modes;

    /// <summary>
    /// A null root fails in the base call, since its Game and ContentManager are read there. The
    /// child is attached before the lookup, and a missing "Modes" node makes the constructor throw,
    /// so no half-built instance is returned.
    /// </summary>
    public FarmHLCropsCrop_rossemariViewBase(Node root)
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
    /// The search needs _root, so it is set first. Because a failed search throws, _modes is never
    /// null after construction, and the event methods rely on that.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = this._root.BfSearch<Node>("Modes");
      if (_modes == null)
        throw new ViewVerificationException("Can not find field _modes");  
    }
    /// <summary>
    /// _modes is read inside the lambda when the marshalled action executes. The value returned by
    /// MarshalAsync is neither awaited nor stored.
    /// </summary>
    public void Modes_step_1()
    {
      Log.Info("Sending event Modes step_1");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
    }

    /// <summary>
    /// The default marshal value of true routes the send through Marshal rather than MarshalAsync.
    /// Passing false sends straight from the calling thread and skips logging.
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
    /// The event literal goes into the ParamEvent unchanged and is independent of both the method
    /// name and the log text, so all three must be kept in step by hand.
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
    /// Combined names like step_0_1 are plain literals, handled exactly like the single-step
    /// events.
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
    /// Every method targets the same state machine, so events from async and sync calls arrive in
    /// the order their marshalled actions run, not the order of the calls.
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
