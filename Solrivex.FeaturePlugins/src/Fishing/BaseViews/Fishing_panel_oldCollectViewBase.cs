/*
 * Wraps a loaded scene subtree for the horizontal old-collect fishing panel and forwards named
 * events to the state machines of some of its nodes. The constructor adopts the given root as a
 * child and resolves six named descendants under it, failing with ViewVerificationException if any
 * is missing. Every resolved node is exposed through a read-only property. Each event method sends
 * a fixed string as a ParamEvent<string> to the StateMachine of _modes, _hook_typePiggy or
 * _hook_type. Each event has two methods: one that hands the send to
 * ContextMarshaller.MarshalAsync, and a _Sync method that uses ContextMarshaller.Marshal or, when
 * asked, sends directly on the calling thread.
 */
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
  /// <summary>
  /// Base view whose fields are filled once by the constructor. Callers may send events through the
  /// methods below as soon as construction has returned.
  /// </summary>
  public class Fishing_panel_oldCollectViewBase : Node
{
    /// <summary>
    /// The subtree passed to the constructor. SceneRoot returns it, and it is also added as this
    /// node's child.
    /// </summary>
    protected Node _root;

    /// <summary>
    /// Container searched for every other field, and the target of the indicator, anim, anim_end,
    /// anim_piggy, indicator_piggy and empty events.
    /// </summary>
    protected Node _modes;

    protected Node _snowflakeHolder;

    /// <summary>
    /// Looked up with BitmapTextNode as the type argument, unlike the plain Node fields, so callers
    /// get the text node type through AmountPiggy.
    /// </summary>
    protected BitmapTextNode _amountPiggy;

    /// <summary>
    /// Receives the HOOK_1 to HOOK_4 events. It has its own state machine, separate from
    /// _hook_type, even though both get the same event names.
    /// </summary>
    protected Node _hook_typePiggy;

    protected BitmapTextNode _amount;

    protected Node _hook_type;

    /// <summary>
    /// Takes its Game and ContentManager from the root, so the root must be non-null and already
    /// attached to a game.
    /// </summary>
    public Fishing_panel_oldCollectViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      // The bounds are copied before the root is added as a child, so this node keeps the size of
      // the loaded layout.
      this.BoundingRect = root.BoundingRect;
      this.AddChild(root);
      // Runs last, after AddChild. A missing node throws here, so a constructed instance always
      // has every field set to a non-null value.
      InitializeComponent(root);

    }

    /// <summary>
    /// Adds only a trace entry and then defers to Node's own initialisation.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Mirrors OnInitialize: it writes a trace entry and then calls the base teardown.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
    /// <summary>
    /// Like the properties after it, this only returns a field that the constructor has already
    /// checked for null.
    /// </summary>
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
    public BitmapTextNode AmountPiggy
    {
      get
      {
        return _amountPiggy;
      }
    }
    public Node Hook_typePiggy
    {
      get
      {
        return _hook_typePiggy;
      }
    }
    public BitmapTextNode Amount
    {
      get
      {
        return _amount;
      }
    }
    public Node Hook_type
    {
      get
      {
        return _hook_type;
      }
    }
    /// <summary>
    /// The search for Modes starts at the root, and the other five searches start at _modes. If
    /// Modes is absent, none of the other lookups is tried. Each missing node raises
    /// ViewVerificationException, naming the field in the message.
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

      _amountPiggy = _modes.BfSearch<BitmapTextNode>("amountPiggy");

      if (_amountPiggy == null)
        throw new ViewVerificationException("Can not find field _amountPiggy");

      _hook_typePiggy = _modes.BfSearch<Node>("hook_typePiggy");

      if (_hook_typePiggy == null)
        throw new ViewVerificationException("Can not find field _hook_typePiggy");

      _amount = _modes.BfSearch<BitmapTextNode>("amount");

      if (_amount == null)
        throw new ViewVerificationException("Can not find field _amount");

      _hook_type = _modes.BfSearch<Node>("hook_type");

      if (_hook_type == null)
        throw new ViewVerificationException("Can not find field _hook_type");

    }
    /// <summary>
    /// Fire-and-forget form. The log entry is written at once on the calling thread, and the event
    /// itself is sent inside the delegate passed to MarshalAsync.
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
    /// If marshal is true the send goes through ContextMarshaller.Marshal. If it is false the event
    /// goes straight to the state machine on the calling thread, so the caller must already be in
    /// the right context.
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
        // The unmarshalled path writes no log entry, so these sends do not show up in the Info
        // log.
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
    public void Modes_anim_end()
    {
      Log.Info("Sending event Modes anim_end");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_end"));
      } );
    }
    public void Modes_anim_end_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes anim_end");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_end"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_end"));
      }
    }
    /// <summary>
    /// The piggy-named events go to the same _modes state machine as the plain ones. Only the event
    /// string differs.
    /// </summary>
    public void Modes_anim_piggy()
    {
      Log.Info("Sending event Modes anim_piggy");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
      } );
    }
    public void Modes_anim_piggy_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes anim_piggy");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
      }
    }
    public void Modes_indicator_piggy()
    {
      Log.Info("Sending event Modes indicator_piggy");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
      } );
    }
    public void Modes_indicator_piggy_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes indicator_piggy");
        ContextMarshaller.Marshal(Game, () =>
        {
          _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
        });
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
      }
    }
    /// <summary>
    /// Sends the "empty" event to _modes, using the same async and sync pattern as the methods
    /// above it.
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
    /// These four pairs target _hook_typePiggy. The methods that start at hook_type_HOOK_4 send the
    /// same strings to _hook_type instead.
    /// </summary>
    public void hook_typePiggy_HOOK_4()
    {
      Log.Info("Sending event hook_typePiggy HOOK_4");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
      } );
    }
    public void hook_typePiggy_HOOK_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_typePiggy HOOK_4");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
        });
      }
      else
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
      }
    }
    public void hook_typePiggy_HOOK_2()
    {
      Log.Info("Sending event hook_typePiggy HOOK_2");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
      } );
    }
    public void hook_typePiggy_HOOK_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_typePiggy HOOK_2");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
        });
      }
      else
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
      }
    }
    public void hook_typePiggy_HOOK_3()
    {
      Log.Info("Sending event hook_typePiggy HOOK_3");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
      } );
    }
    public void hook_typePiggy_HOOK_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_typePiggy HOOK_3");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
        });
      }
      else
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
      }
    }
    public void hook_typePiggy_HOOK_1()
    {
      Log.Info("Sending event hook_typePiggy HOOK_1");
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
      } );
    }
    public void hook_typePiggy_HOOK_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event hook_typePiggy HOOK_1");
        ContextMarshaller.Marshal(Game, () =>
        {
          _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
        });
      }
      else
      {
        _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
      }
    }
    /// <summary>
    /// Same HOOK_n strings as the piggy methods, but they are delivered to the separate _hook_type
    /// state machine.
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
    /// A static readonly initializer, so it is set before any instance constructor runs, even
    /// though it is declared last. The constructor's Log.Trace therefore already has a logger.
    /// </summary>
    static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panel_oldCollectViewBase");
  }
}
