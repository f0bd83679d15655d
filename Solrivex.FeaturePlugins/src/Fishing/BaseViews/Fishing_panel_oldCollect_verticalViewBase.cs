/*
 * Adopts the scene subtree of the vertical old-collect fishing panel, looks up seven named nodes
 * inside it, and relays fixed string events to three of their state machines. All lookups happen
 * in the constructor and throw ViewVerificationException on the first missing name. After that,
 * the properties return nodes that are never null. Events go to _modes, _hook_type and _blackout
 * as ParamEvent<string>. Each event has an async form using ContextMarshaller.MarshalAsync, and a
 * _Sync form that uses Marshal or, when marshal is false, sends directly.
 */
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
  /// <summary>
  /// Unlike the horizontal panel, this one has no piggy nodes. It adds snowflake, chipHolder and
  /// blackout.
  /// </summary>
  public class Fishing_panel_oldCollect_verticalViewBase : Node
{
    protected Node _root;

    protected Node _modes;

    protected Node _snowflakeHolder;

    protected BitmapTextNode _amount;

    /// <summary>
    /// Needed before _chipHolder can be found, because the chip holder is searched for under this
    /// node rather than under _modes.
    /// </summary>
    protected Node _snowflake;

    protected Node _chipHolder;

    protected Node _hook_type;

    /// <summary>
    /// Receives the blackout_on and blackout_off events.
    /// </summary>
    protected Node _blackout;

    /// <summary>
    /// The root supplies Game and ContentManager, so it must be non-null. Its bounds are copied and
    /// it is added as a child before the lookups run.
    /// </summary>
    public Fishing_panel_oldCollect_verticalViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      this.BoundingRect = root.BoundingRect;
      this.AddChild(root);
      // If this throws, the constructor fails with it, because the exception is not caught.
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
    public Node SceneRoot
    {
      get
      {
        return _root;
      }
    }
    public Node Modes
    {
      get
      {
        return _modes;
      }
    }
    public Node SnowflakeHolder
    {
      get
      {
        return _snowflakeHolder;
      }
    }
    public BitmapTextNode Amount
    {
      get
      {
        return _amount;
      }
    }
    public Node Snowflake
    {
      get
      {
        return _snowflake;
      }
    }
    public Node ChipHolder
    {
      get
      {
        return _chipHolder;
      }
    }
    public Node Hook_type
    {
      get
      {
        return _hook_type;
      }
    }
    public Node Blackout
    {
      get
      {
        return _blackout;
      }
    }
    /// <summary>
    /// The order of the lookups matters: Modes comes from the root, most nodes come from _modes,
    /// and chipHolder comes from _snowflake. Moving the chipHolder search above the snowflake
    /// search would dereference a null field.
    /// </summary>
    private void InitializeComponent(Node root)
    {      
      _root = root;

      _modes = _root.BfSearch<Node>("Modes");

      if (_modes == null)
        throw new ViewVerificationException("Can not find field _modes");

      _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");

      if (_snowflakeHolder == null)
        throw new ViewVerificationException("Can not find field _snowflakeHolder");

      _amount = _modes.BfSearch<BitmapTextNode>("amount");

      if (_amount == null)
        throw new ViewVerificationException("Can not find field _amount");

      _snowflake = _modes.BfSearch<Node>("snowflake");

      if (_snowflake == null)
        throw new ViewVerificationException("Can not find field _snowflake");

      _chipHolder = _snowflake.BfSearch<Node>("chipHolder");

      if (_chipHolder == null)
        throw new ViewVerificationException("Can not find field _chipHolder");

      _hook_type = _modes.BfSearch<Node>("hook_type");

      if (_hook_type == null)
        throw new ViewVerificationException("Can not find field _hook_type");

      _blackout = _modes.BfSearch<Node>("blackout");

      if (_blackout == null)
        throw new ViewVerificationException("Can not find field _blackout");

    }
    /// <summary>
    /// Queues the "indicator" send through MarshalAsync, while the log line is written straight
    /// away.
    /// </summary>
    public void Modes_indicator()
    {
      Log.Info("Sending event Modes indicator");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
      } );
    }
    /// <summary>
    /// When marshal is true, Marshal is used. When it is false, the event is sent on the calling
    /// thread without a log entry.
    /// </summary>
    public void Modes_indicator_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes indicator");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
      }
    }
    public void Modes_anim()
    {
      Log.Info("Sending event Modes anim");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
      } );
    }
    public void Modes_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes anim");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
      }
    }
    /// <summary>
    /// Sends "empty" to _modes through MarshalAsync. Unlike the horizontal panel, this panel has no
    /// anim_end or piggy events.
    /// </summary>
    public void Modes_empty()
    {
      Log.Info("Sending event Modes empty");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
      } );
    }
    public void Modes_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes empty");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
      }
    }
    /// <summary>
    /// These four pairs send HOOK_1 to HOOK_4 to the single _hook_type state machine. This panel
    /// has no piggy counterpart.
    /// </summary>
    public void hook_type_HOOK_4()
    {
      Log.Info("Sending event hook_type HOOK_4");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
      } );
    }
    public void hook_type_HOOK_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_type HOOK_4");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
        });
      }
      else
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
      }
    }
    public void hook_type_HOOK_2()
    {
      Log.Info("Sending event hook_type HOOK_2");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
      } );
    }
    public void hook_type_HOOK_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_type HOOK_2");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
        });
      }
      else
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
      }
    }
    public void hook_type_HOOK_3()
    {
      Log.Info("Sending event hook_type HOOK_3");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
      } );
    }
    public void hook_type_HOOK_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_type HOOK_3");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
        });
      }
      else
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
      }
    }
    public void hook_type_HOOK_1()
    {
      Log.Info("Sending event hook_type HOOK_1");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
      } );
    }
    public void hook_type_HOOK_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_type HOOK_1");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
        });
      }
      else
      {
        _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
      }
    }
    /// <summary>
    /// The on and off pairs both target _blackout, and nothing here enforces their order. The
    /// node's state machine sees the events in whatever order the callers send them.
    /// </summary>
    public void blackout_blackout_on()
    {
      Log.Info("Sending event blackout blackout_on");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
      } );
    }
    public void blackout_blackout_on_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event blackout blackout_on");
        ContextMarshaller.Marshal(Game, () =>
        {
          _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
        });
      }
      else
      {
        _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
      }
    }
    public void blackout_blackout_off()
    {
      Log.Info("Sending event blackout blackout_off");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
      } );
    }
    public void blackout_blackout_off_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event blackout blackout_off");
        ContextMarshaller.Marshal(Game, () =>
        {
          _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
        });
      }
      else
      {
        _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
      }
    }
    /// <summary>
    /// Static, so it is ready before the constructor's first Log.Trace call.
    /// </summary>
    static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panel_oldCollect_verticalViewBase");
  }
}
