using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse.Content;
using Pulse.Components;




namespace Solrivex.FeaturePlugins.Galactic.BaseViews {
  public class GalacticAdventureTutorialViewBase : Node {
    
    /// <summary>
    /// The logger is shared by all instances, so entries from several views cannot be told apart by
    /// logger name.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureTutorialViewBase");
     /// <summary>
     /// This is the same node passed to the constructor, which is also this view's only child added
     /// here.
     /// </summary>
     protected Node _root;
    public Node SceneRoot {
      get { return _root;}
    }
    /// <summary>
    /// This is set once during construction, and the tutorial methods rely on it without null
    /// checks.
    /// </summary>
    protected Node _modes;
    public Node Modes {
      get { return _modes;}
    }
    
    /// <summary>
    /// Construction fails if the subtree has no node named "Modes". The root must be non-null,
    /// since its Game and ContentManager are read before anything else.
    /// </summary>
    public GalacticAdventureTutorialViewBase(Node root)
              : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");        
      // The bounds are copied from the root before the root is attached, so this view covers
      // exactly the scene it wraps.
      BoundingRect = root.BoundingRect;
      this.AddChild(root);
      // This must run after AddChild so that _root and _modes are set before any tutorial method
      // can be called. When this returns, _modes is never null.
      InitializeComponent(root);
    }
	
    protected override void OnInitialize() {
     Log.Trace("OnInitialize");
     base.OnInitialize();
    }

    protected override void OnDeinitialize() {
     Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
    
    private void InitializeComponent(Node root) {
      _root = root;
      // Nodes are found by a breadth-first search from the root,
      // so node names should be unique in a node subtree
      _modes = _root.BfSearch<Node>("Modes");
      if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    }
    
    // Node method call block
	/// <summary>
	/// Call Modes Fsm event tutorial_4
	/// </summary>
	public void Modes_tutorial_4() {
	  // The log line is written when the send is queued, not when the state machine handles it. A
	  // log entry therefore does not prove the event was processed.
	  Log.Info("Sending event Modes tutorial_4");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_4. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_4_Sync(bool marshal = true) {
      // With marshal true, the caller waits on the game thread until the event is handled. Passing
      // false skips that handoff.
      if(marshal) {
        Log.Info("Sending event Modes tutorial_4");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
      }else{
        // This branch neither marshals nor logs, so it must already be on the game thread, and its
        // sends leave no trace in the log.
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
      }
	}

	/// <summary>
	/// Call Modes Fsm event tutorial_1
	/// </summary>
	public void Modes_tutorial_1() {
	  // Every tutorial step follows the same pattern. Only the event name differs, and it must
	  // match a transition name in the Modes state machine.
	  Log.Info("Sending event Modes tutorial_1");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_1. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_1_Sync(bool marshal = true) {
      // The default is to marshal, so callers that are unsure of their thread are covered. Pass
      // false only from game-thread code.
      if(marshal) {
        Log.Info("Sending event Modes tutorial_1");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
      }else{
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
      }
	}

	/// <summary>
	/// Call Modes Fsm event tutorial_1_end
	/// </summary>
	public void Modes_tutorial_1_end() {
	  Log.Info("Sending event Modes tutorial_1_end");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_1_end. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_1_end_Sync(bool marshal = true) {
      if(marshal) {
        Log.Info("Sending event Modes tutorial_1_end");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
      }else{
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
      }
	}

	/// <summary>
	/// Call Modes Fsm event tutorial_3
	/// </summary>
	public void Modes_tutorial_3() {
	  Log.Info("Sending event Modes tutorial_3");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_3. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_3_Sync(bool marshal = true) {
      if(marshal) {
        Log.Info("Sending event Modes tutorial_3");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
      }else{
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
      }
	}

	/// <summary>
	/// Call Modes Fsm event tutorial_0
	/// </summary>
	public void Modes_tutorial_0() {
	  Log.Info("Sending event Modes tutorial_0");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_0. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_0_Sync(bool marshal = true) {
      if(marshal) {
        Log.Info("Sending event Modes tutorial_0");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
      }else{
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
      }
	}

	/// <summary>
	/// Call Modes Fsm event tutorial_2
	/// </summary>
	public void Modes_tutorial_2() {
	  Log.Info("Sending event Modes tutorial_2");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_2. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_2_Sync(bool marshal = true) {
      if(marshal) {
        Log.Info("Sending event Modes tutorial_2");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
      }else{
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
      }
	}

	/// <summary>
	/// Call Modes Fsm event tutorial_empty
	/// </summary>
	public void Modes_tutorial_empty() {
	  // tutorial_empty is sent like any other step. What it does depends entirely on the Modes
	  // state machine.
	  Log.Info("Sending event Modes tutorial_empty");
      // Here we marshall the call, because game thread must be blocked while processing this event
      ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
	}

	/// <summary>
	/// Sync version. Call Modes Fsm event tutorial_empty. Use this if you are not sure you are calling this method inside game thread
	/// </summary>
	public void Modes_tutorial_empty_Sync(bool marshal = true) {
      if(marshal) {
        Log.Info("Sending event Modes tutorial_empty");
        // Here we marshall the call, because game thread must be blocked while processing this event
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
      }else{
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
      }
	}
  }
}
