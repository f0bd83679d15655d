  /*
   * Wraps a loaded scene node and forwards fixed string events to the state machines of three
   * named nodes inside it. The constructor takes the root's bounds, attaches the root as a child
   * and then resolves itemTextStates, amount and chip_type, throwing on any miss, so no send
   * method has to check its field for null. Each event has a pair of methods: a plain one that
   * posts the send through MarshalAsync, and a _Sync one that uses Marshal or, with marshal false,
   * sends on the calling thread. Every send wraps the event name in a new ParamEvent<string>, and
   * nothing here checks whether the scene handles that name.
   */
  using Pulse.Scene;
  using Solrivex.Common.View;
  using MetroLog;
  
  namespace Solrivex.FeaturePlugins.Halloween.BaseViews
  {
      /// <summary>
      /// View base for the battle-pass chip item: binds the item text container, its amount text
      /// and the chip-type node, and sends show/hide and chip-type events to them.
      /// </summary>
      public class HalloweenHlItemshalloween_hl_chips_battle_passViewBase : Node
      {
          /// <summary>
          /// Holds the same node that the constructor attaches as this node's child, so SceneRoot
          /// and that child are one object.
          /// </summary>
          protected Node _root;
          /// <summary>
          /// Receives the show, hide and hide_anim events and is also the search scope for _amount,
          /// so it has to be resolved before _amount.
          /// </summary>
          protected Node _itemTextStates;
          /// <summary>
          /// Found only inside itemTextStates, so an "amount" node placed elsewhere in the scene is
          /// not picked up.
          /// </summary>
          protected BitmapTextNode _amount;
          /// <summary>
          /// Receives every CHIP_n event; it is resolved from the root rather than from
          /// itemTextStates, so it does not have to sit under the text container.
          /// </summary>
          protected Node _chip_type;
          
          /// <summary>
          /// These are read-only accessors over protected fields, so code outside the class can
          /// read the nodes but only subclasses can replace them.
          /// </summary>
          public Node SceneRoot { get { return _root; } }
          public Node ItemTextStates { get { return _itemTextStates; } }
          /// <summary>
          /// No method in this class writes to this text node, so the holder of the view has to set
          /// the displayed amount through this property.
          /// </summary>
          public BitmapTextNode Amount { get { return _amount; } }
          public Node Chip_type { get { return _chip_type; } }
          
          #region [ Logging  ]
  
          /// <summary>
          /// The logger name is a fixed string rather than taken from the type, so a subclass still
          /// logs under this base class name.
          /// </summary>
          private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_battle_passViewBase");
  
          #endregion
          
          /// <summary>
          /// The bounds are copied from the root before it is attached. Lookups run last and throw
          /// ViewVerificationException if any required node is missing.
          /// </summary>
          public HalloweenHlItemshalloween_hl_chips_battle_passViewBase(Node root)
              : base(root.Game, root.ContentManager)
          {
              Log.Trace("Constructor");
              // Assigned once, here, so the wrapper takes on the bounds of the scene it wraps
              // before that scene is added beneath it.
              BoundingRect = root.BoundingRect;
              AddChild(root);
              // The lookups search from root itself rather than from this node, so their results
              // do not depend on the AddChild call above.
              InitializeComponent(root);
          }
  
          /// <summary>
          /// Adds only a trace line; the real initialization is left entirely to the base class.
          /// </summary>
          protected override void OnInitialize()
          {
              Log.Trace("OnInitialize");
              base.OnInitialize();
          }
  
          /// <summary>
          /// Mirrors OnInitialize: it writes a trace line and then defers to the base class.
          /// </summary>
          protected override void OnDeinitialize()
          {
              Log.Trace("OnDeinitialize");
              base.OnDeinitialize();
          }
  
          /// <summary>
          /// The order of the lookups matters: itemTextStates must be resolved first because amount
          /// is searched inside it. chip_type is searched from the root.
          /// </summary>
          private void InitializeComponent(Node root)
          {
              _root = root;
              _itemTextStates = _root.BfSearch<Node>("itemTextStates"); if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
              _amount = _itemTextStates.BfSearch<BitmapTextNode>("amount"); if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
              _chip_type = _root.BfSearch<Node>("chip_type"); if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
          }
     
          /// <summary>
          /// hide_anim and hide are separate events sent to the same state machine. Which
          /// transition each one triggers depends on the scene's states, not on this class.
          /// </summary>
          public void itemTextStates_hide_anim()
          {
              Log.Info("Sending event itemTextStates hide_anim");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")));
          }
          
          /// <summary>
          /// marshal=false skips both the context switch and the log line, so it must only be
          /// called from the game context.
          /// </summary>
          public void itemTextStates_hide_anim_Sync(bool marshal=true)
          {
              // Both branches build a new ParamEvent each time; they differ only in how the send
              // reaches the state machine and in whether it is logged.
              if(marshal)
              {
                  Log.Info("Sending event itemTextStates hide_anim");
                  Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")));
              }
              else
              {
                  // Because this path writes no Log.Info line, sends made with marshal false leave
                  // no trace in the info log.
                  _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
              }
          }
          /// <summary>
          /// Sends "hide" rather than "hide_anim", using the same queued pattern as
          /// itemTextStates_hide_anim.
          /// </summary>
          public void itemTextStates_hide()
          {
              Log.Info("Sending event itemTextStates hide");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
          }
          
          /// <summary>
          /// Follows the same marshal-or-direct rule as itemTextStates_hide_anim_Sync.
          /// </summary>
          public void itemTextStates_hide_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event itemTextStates hide");
                  Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
              }
              else
              {
                  _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
              }
          }
          /// <summary>
          /// Show and hide calls are not paired or counted here, so calling show twice simply sends
          /// "show" twice.
          /// </summary>
          public void itemTextStates_show()
          {
              Log.Info("Sending event itemTextStates show");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
          }
          
          public void itemTextStates_show_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event itemTextStates show");
                  Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
              }
              else
              {
                  _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
              }
          }
          /// <summary>
          /// Chip events are named CHIP_1 to CHIP_5, one method pair per name in a fixed set.
          /// Choosing a chip means calling the matching method, since no parameter selects one.
          /// </summary>
          public void chip_type_CHIP_3()
          {
              // The log line is written before the send is queued, so it records the request and
              // not that the chip state has actually changed.
              Log.Info("Sending event chip_type CHIP_3");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
          }
          
          public void chip_type_CHIP_3_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event chip_type CHIP_3");
                  Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
              }
              else
              {
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
              }
          }
          /// <summary>
          /// The pairs are declared in the order 3, 2, 5, 4, 1; the order has no effect, because
          /// each method works independently of the others.
          /// </summary>
          public void chip_type_CHIP_2()
          {
              Log.Info("Sending event chip_type CHIP_2");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
          }
          
          public void chip_type_CHIP_2_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event chip_type CHIP_2");
                  Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
              }
              else
              {
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
              }
          }
          /// <summary>
          /// Like every CHIP_n method, it targets _chip_type only and leaves itemTextStates
          /// untouched.
          /// </summary>
          public void chip_type_CHIP_5()
          {
              Log.Info("Sending event chip_type CHIP_5");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
          }
          
          public void chip_type_CHIP_5_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event chip_type CHIP_5");
                  Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
              }
              else
              {
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
              }
          }
          public void chip_type_CHIP_4()
          {
              Log.Info("Sending event chip_type CHIP_4");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
          }
          
          public void chip_type_CHIP_4_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event chip_type CHIP_4");
                  Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
              }
              else
              {
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
              }
          }
          /// <summary>
          /// The last chip pair; it is identical to the others apart from the event name CHIP_1.
          /// </summary>
          public void chip_type_CHIP_1()
          {
              Log.Info("Sending event chip_type CHIP_1");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
          }
          
          public void chip_type_CHIP_1_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event chip_type CHIP_1");
                  Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
              }
              else
              {
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
              }
          }
      }
  }
