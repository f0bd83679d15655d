  /*
   * Wraps a scene node tree for a vertical candy-collect view. The constructor adds the given root
   * as a child, copies its bounding rectangle and finds four named nodes below it by name,
   * throwing ViewVerificationException if any is absent. Each remaining method sends one fixed
   * string event to the state machine of the Modes, candy or blackout node. Every event has two
   * entry points: a plain method that passes the send to Pulse.ContextMarshaller.MarshalAsync, and
   * a _Sync method that uses ContextMarshaller.Marshal by default or, with marshal set to false,
   * calls SendEvent directly.
   */
  using Pulse.Scene;
  using Solrivex.Common.View;
  using MetroLog;
  
  namespace Solrivex.FeaturePlugins.Halloween.BaseViews
  {
      public class HalloweenHlCandyCollect_verticalViewBase : Node
      {
          /// <summary>
          /// _root is the node passed to the constructor. The other four fields are filled by
          /// InitializeComponent and are non-null on any instance whose constructor returned, since
          /// a failed lookup throws first.
          /// </summary>
          protected Node _root;
          protected Node _modes;
          protected Node _snowflakeHolder;
          protected Node _candy;
          protected Node _blackout;
          
          public Node SceneRoot { get { return _root; } }
          public Node Modes { get { return _modes; } }
          /// <summary>
          /// SnowflakeHolder is resolved and exposed, but no event method here targets it, so
          /// callers must drive it through this property.
          /// </summary>
          public Node SnowflakeHolder { get { return _snowflakeHolder; } }
          public Node Candy { get { return _candy; } }
          public Node Blackout { get { return _blackout; } }
          
          #region [ Logging  ]
  
          /// <summary>
          /// The constructor and lifecycle hooks log at Trace. Marshalled event sends log at Info,
          /// and unmarshalled _Sync sends do not log.
          /// </summary>
          private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlCandyCollect_verticalViewBase");
  
          #endregion
          
          /// <summary>
          /// The base constructor reads Game and ContentManager from root, so root must be
          /// non-null. The bounding rect is copied and root is attached before the lookups run, so
          /// the searches happen on a tree already parented under this view.
          /// </summary>
          public HalloweenHlCandyCollect_verticalViewBase(Node root)
              : base(root.Game, root.ContentManager)
          {
              Log.Trace("Constructor");
              BoundingRect = root.BoundingRect;
              AddChild(root);
              InitializeComponent(root);
          }
  
          /// <summary>
          /// Adds only a Trace line; base.OnInitialize is still called so the normal Node lifecycle
          /// is kept.
          /// </summary>
          protected override void OnInitialize()
          {
              Log.Trace("OnInitialize");
              base.OnInitialize();
          }
  
          /// <summary>
          /// Mirrors OnInitialize: a Trace line followed by the base call.
          /// </summary>
          protected override void OnDeinitialize()
          {
              Log.Trace("OnDeinitialize");
              base.OnDeinitialize();
          }
  
          /// <summary>
          /// Modes is searched from root, but snowflakeHolder, candy and blackout are searched from
          /// Modes, so all three must sit beneath the Modes node. For example, a tree without a
          /// "candy" node under Modes throws "Can not find field _candy" and no instance is
          /// produced.
          /// </summary>
          private void InitializeComponent(Node root)
          {
              _root = root;
              _modes = _root.BfSearch<Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
              _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder"); if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
              _candy = _modes.BfSearch<Node>("candy"); if (_candy == null) throw new ViewVerificationException("Can not find field _candy");
              _blackout = _modes.BfSearch<Node>("blackout"); if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
          }
     
          /// <summary>
          /// Passes the "indicator" send to MarshalAsync. The Info line is written before that
          /// hand-off, so it records the request rather than a completed send.
          /// </summary>
          public void Modes_indicator()
          {
              Log.Info("Sending event Modes indicator");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
          }
          
          /// <summary>
          /// With marshal true, which is the default, the send goes through
          /// ContextMarshaller.Marshal and is logged. With false, SendEvent runs inline on the
          /// calling thread and nothing is logged.
          /// </summary>
          public void Modes_indicator_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event Modes indicator");
                  Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
              }
              else
              {
                  _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"));
              }
          }
          /// <summary>
          /// Same pattern as Modes_indicator, with the event name "anim".
          /// </summary>
          public void Modes_anim()
          {
              Log.Info("Sending event Modes anim");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
          }
          
          /// <summary>
          /// Synchronous form of Modes_anim; marshal false skips both the marshaller and the log
          /// line.
          /// </summary>
          public void Modes_anim_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event Modes anim");
                  Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
              }
              else
              {
                  _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
              }
          }
          /// <summary>
          /// Both Modes and candy accept an event named "empty". This pair targets Modes only, and
          /// candy_empty targets the candy node.
          /// </summary>
          public void Modes_empty()
          {
              Log.Info("Sending event Modes empty");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
          }
          
          /// <summary>
          /// Synchronous form of Modes_empty, with the same marshal switch as the other _Sync
          /// methods.
          /// </summary>
          public void Modes_empty_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event Modes empty");
                  Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
              }
              else
              {
                  _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
              }
          }
          /// <summary>
          /// candy_0 through candy_4 are five separate fixed event names on the candy node. No
          /// method takes an index, so supporting another value means adding another method pair.
          /// </summary>
          public void candy_candy_0()
          {
              Log.Info("Sending event candy candy_0");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_0")));
          }
          
          /// <summary>
          /// Synchronous candy_0. With marshal false the event reaches _candy before this method
          /// returns, because SendEvent is called directly.
          /// </summary>
          public void candy_candy_0_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event candy candy_0");
                  Pulse.ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_0")));
              }
              else
              {
                  _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_0"));
              }
          }
          /// <summary>
          /// Sends "candy_1" to the candy node through MarshalAsync.
          /// </summary>
          public void candy_candy_1()
          {
              Log.Info("Sending event candy candy_1");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_1")));
          }
          
          public void candy_candy_1_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event candy candy_1");
                  Pulse.ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_1")));
              }
              else
              {
                  _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_1"));
              }
          }
          /// <summary>
          /// Sends "candy_2" to the candy node through MarshalAsync.
          /// </summary>
          public void candy_candy_2()
          {
              Log.Info("Sending event candy candy_2");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_2")));
          }
          
          public void candy_candy_2_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event candy candy_2");
                  Pulse.ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_2")));
              }
              else
              {
                  _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_2"));
              }
          }
          /// <summary>
          /// Sends "candy_3" to the candy node through MarshalAsync.
          /// </summary>
          public void candy_candy_3()
          {
              Log.Info("Sending event candy candy_3");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_3")));
          }
          
          public void candy_candy_3_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event candy candy_3");
                  Pulse.ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_3")));
              }
              else
              {
                  _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_3"));
              }
          }
          /// <summary>
          /// Sends "candy_4", the highest of the numbered candy events here.
          /// </summary>
          public void candy_candy_4()
          {
              Log.Info("Sending event candy candy_4");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_4")));
          }
          
          public void candy_candy_4_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event candy candy_4");
                  Pulse.ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_4")));
              }
              else
              {
                  _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("candy_4"));
              }
          }
          /// <summary>
          /// Sends "empty" to the candy node, not to Modes.
          /// </summary>
          public void candy_empty()
          {
              Log.Info("Sending event candy empty");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
          }
          
          /// <summary>
          /// Synchronous form of candy_empty, with the same marshal switch as the other _Sync
          /// methods.
          /// </summary>
          public void candy_empty_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event candy empty");
                  Pulse.ContextMarshaller.Marshal(Game, () => _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
              }
              else
              {
                  _candy.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
              }
          }
          /// <summary>
          /// blackout_on and blackout_off are independent sends. This class keeps no record of
          /// which was sent last, so calling one twice sends the event twice.
          /// </summary>
          public void blackout_blackout_on()
          {
              Log.Info("Sending event blackout blackout_on");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
          }
          
          public void blackout_blackout_on_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event blackout blackout_on");
                  Pulse.ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
              }
              else
              {
                  _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"));
              }
          }
          /// <summary>
          /// Sends "blackout_off" to the blackout node through MarshalAsync.
          /// </summary>
          public void blackout_blackout_off()
          {
              Log.Info("Sending event blackout blackout_off");
              Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
          }
          
          /// <summary>
          /// Synchronous form of blackout_blackout_off, with the same marshal switch and logging
          /// rule as the other _Sync methods.
          /// </summary>
          public void blackout_blackout_off_Sync(bool marshal=true)
          {
              if(marshal)
              {
                  Log.Info("Sending event blackout blackout_off");
                  Pulse.ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
              }
              else
              {
                  _blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"));
              }
          }
      }
  }
