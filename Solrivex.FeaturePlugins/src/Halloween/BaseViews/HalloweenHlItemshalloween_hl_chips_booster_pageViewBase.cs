  /*
   * Wraps a loaded scene and forwards CHIP_n events to the state machine of its "chip_type" node,
   * while exposing the "amount" bitmap text node for the caller to fill in. The constructor takes
   * the root's bounds, attaches the root and resolves both nodes by searching from it, throwing
   * ViewVerificationException if either one is absent. Each chip event has a queued method built
   * on MarshalAsync and a _Sync twin that uses Marshal or, with marshal false, sends directly. The
   * class keeps no state beyond the resolved node references, so the chip currently shown exists
   * only in the scene's state machine.
   */
  using Pulse.Scene;
  using Solrivex.Common.View;
  using MetroLog;
  
  namespace Solrivex.FeaturePlugins.Halloween.BaseViews
  {
      /// <summary>
      /// View base for the booster-page chip item. Unlike the battle-pass view, it has no
      /// text-state container, so "amount" is searched directly from the root and no show/hide
      /// events exist.
      /// </summary>
      public class HalloweenHlItemshalloween_hl_chips_booster_pageViewBase : Node
      {
          /// <summary>
          /// Holds the same node that the constructor attaches as this node's child, and it is the
          /// starting point for both lookups.
          /// </summary>
          protected Node _root;
          /// <summary>
          /// Only exposed through Amount; no method here writes to it, so the displayed value is
          /// entirely up to the caller.
          /// </summary>
          protected BitmapTextNode _amount;
          /// <summary>
          /// The only event target in this class; every method below sends to its state machine.
          /// </summary>
          protected Node _chip_type;
          
          public Node SceneRoot { get { return _root; } }
          public BitmapTextNode Amount { get { return _amount; } }
          public Node Chip_type { get { return _chip_type; } }
          
          #region [ Logging  ]
  
          /// <summary>
          /// The fixed name keeps this view's log lines apart from those of the battle-pass chip
          /// view, which logs under its own class name.
          /// </summary>
          private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_booster_pageViewBase");
  
          #endregion
          
          /// <summary>
          /// Attaches the root as a child before resolving nodes. A ViewVerificationException from
          /// a missing node propagates out of the constructor.
          /// </summary>
          public HalloweenHlItemshalloween_hl_chips_booster_pageViewBase(Node root)
              : base(root.Game, root.ContentManager)
          {
              Log.Trace("Constructor");
              // Set before AddChild, so the wrapper already reports the scene's bounds when the
              // root becomes its child.
              BoundingRect = root.BoundingRect;
              AddChild(root);
              // The lookups search from root and not from this node, so they would find the same
              // nodes even without the AddChild call.
              InitializeComponent(root);
          }
  
          /// <summary>
          /// Adds only a trace line; the initialization itself is left to the base class.
          /// </summary>
          protected override void OnInitialize()
          {
              Log.Trace("OnInitialize");
              base.OnInitialize();
          }
  
          /// <summary>
          /// Adds only a trace line before deferring to the base class.
          /// </summary>
          protected override void OnDeinitialize()
          {
              Log.Trace("OnDeinitialize");
              base.OnDeinitialize();
          }
  
          /// <summary>
          /// Both lookups start at the root and are independent of each other. Either name missing
          /// aborts construction.
          /// </summary>
          private void InitializeComponent(Node root)
          {
              _root = root;
              _amount = _root.BfSearch<BitmapTextNode>("amount"); if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
              _chip_type = _root.BfSearch<Node>("chip_type"); if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
          }
     
          /// <summary>
          /// Queued send on the game context: the call returns before the chip state changes.
          /// </summary>
          public void chip_type_CHIP_3()
          {
              Log.Info("Sending event chip_type CHIP_3");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
          }
          
          /// <summary>
          /// The default marshal=true blocks on the game context through Marshal. Passing false
          /// sends directly and unlogged on the current thread.
          /// </summary>
          public void chip_type_CHIP_3_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event chip_type CHIP_3");
                  Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
              }
              else
              {
                  // Because this path writes no Log.Info line, sends made with marshal false do
                  // not show up in the info log.
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
              }
          }
          /// <summary>
          /// Same queued pattern as chip_type_CHIP_3, but with the event name CHIP_2.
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
          /// Nothing ties the chip number to a parameter or range check; CHIP_5 is just a separate
          /// name with its own method.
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
          /// <summary>
          /// Each call sends its event again even if the chip already shows CHIP_4, because no
          /// current chip is tracked here.
          /// </summary>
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
                  // This direct send is the only path that reaches the state machine without going
                  // through ContextMarshaller.
                  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
              }
          }
      }
  }
