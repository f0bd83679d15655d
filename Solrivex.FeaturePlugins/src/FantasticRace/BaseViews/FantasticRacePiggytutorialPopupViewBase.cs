/*
 * Wraps a tutorial popup's scene subtree in a node that finds a Modes node and a close button
 * inside it. The constructor attaches the root as a child and throws if either node is missing. It
 * then sends close clicks through a protected virtual handler to a public event. Public methods
 * send tutorial and sound event strings to the state machines of Modes and the close button,
 * either through ContextMarshaller or directly. Dispose removes the click handler before the base
 * node is disposed.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
  /// <summary>
  /// This has the same structure as the info popup view, but with only two found nodes and a single
  /// relayed event.
  /// </summary>
  public class FantasticRacePiggytutorialPopupViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePiggytutorialPopupViewBase");

    /// <summary>
    /// These fields are set once in InitializeComponent. _closeBtn stays null if the Modes lookup
    /// throws first.
    /// </summary>
    protected Node _root;
    protected Node _modes;
    protected ButtonNode _closeBtn;

    public Node SceneRoot { get { return _root; } }
    public Node Modes { get { return _modes; } }
    public ButtonNode CloseBtn { get { return _closeBtn; } }

    public event Action closeBtnClicked;

    /// <summary>
    /// root must not be null because Game and ContentManager are read from it. The lookup runs
    /// after AddChild, so a failure throws with root already attached.
    /// </summary>
    public FantasticRacePiggytutorialPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// closeBtn is searched under _modes, so Modes has to be found first. The handler is attached
    /// only after both lookups succeed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");
      if( _modes == null )
        throw new ViewVerificationException("Can not find field _modes");
      _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
      if( _closeBtn == null )
        throw new ViewVerificationException("Can not find field _closeBtn");

      _closeBtn.Clicked += OncloseBtnClicked;
    }

    /// <summary>
    /// Queues the send through MarshalAsync and returns without waiting. The other plain methods
    /// differ only in the event string and target.
    /// </summary>
    public void Modes_tutorial_1_show()
    {
      Log.Info("Sending event Modes tutorial_1_show");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_show")));
    }

    /// <summary>
    /// marshal false calls SendEvent directly in the caller's context and skips the log line. true
    /// goes through ContextMarshaller.Marshal.
    /// </summary>
    public void Modes_tutorial_1_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes tutorial_1_show");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_show")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_show"));
      }
    }

    public void Modes_tutorial_1_end()
    {
      Log.Info("Sending event Modes tutorial_1_end");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
    }

    public void Modes_tutorial_1_end_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes tutorial_1_end");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
      }
    }

    /// <summary>
    /// Sends "tutorial_empty" to Modes in the same way as the tutorial_1 events.
    /// </summary>
    public void Modes_tutorial_empty()
    {
      Log.Info("Sending event Modes tutorial_empty");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
    }

    public void Modes_tutorial_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes tutorial_empty");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
      }
    }

    /// <summary>
    /// These sound events go to the close button's own state machine, not to Modes.
    /// </summary>
    public void closeBtn_play_sound()
    {
      Log.Info("Sending event closeBtn play_sound");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    public void closeBtn_play_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event closeBtn play_sound");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
      }
    }

    public void closeBtn_stop_sound()
    {
      Log.Info("Sending event closeBtn stop_sound");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void closeBtn_stop_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event closeBtn stop_sound");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
      }
    }

    /// <summary>
    /// The click is logged, and closeBtnClicked is raised only when it has subscribers. An override
    /// that skips base stops the event.
    /// </summary>
    protected virtual void OncloseBtnClicked()
    {
      Log.Info("closeBtnClicked");
      if(closeBtnClicked != null)
      {
        closeBtnClicked();
      }
    }

    /// <summary>
    /// The handler is removed before base disposal so the button stops calling into this view. The
    /// null check covers a close button that was never found.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;


      base.Dispose(disposing);
    }
  }
}
