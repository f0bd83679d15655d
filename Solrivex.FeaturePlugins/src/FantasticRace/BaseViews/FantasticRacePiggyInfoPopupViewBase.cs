/*
 * Wraps a popup's scene subtree in a node that finds its named parts and exposes them. The
 * constructor attaches the given root as a child, then looks up a Modes node, a close button, a
 * page holding two dot buttons, and back and next buttons. It throws as soon as any of these is
 * missing. Clicks on the five buttons are passed through protected virtual handlers to public
 * events. Public methods send named string events to the state machines of Modes and of the
 * buttons. Dispose detaches the click handlers before the base node is disposed.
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
  /// Subclasses get the found nodes through protected fields. They can override the On...Clicked
  /// handlers to react to clicks before or instead of the public events being raised.
  /// </summary>
  public class FantasticRacePiggyInfoPopupViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePiggyInfoPopupViewBase");

    /// <summary>
    /// _root holds the subtree passed to the constructor. The other fields are filled once by
    /// InitializeComponent and stay null only if a lookup threw before reaching them.
    /// </summary>
    protected Node _root;
    protected Node _modes;
    protected ButtonNode _closeBtn;
    protected Node _page;
    protected ButtonNode _btnDot2;
    protected ButtonNode _btnDot1;
    protected ButtonNode _back;
    protected ButtonNode _next;

    public Node SceneRoot { get { return _root; } }
    public Node Modes { get { return _modes; } }
    public ButtonNode CloseBtn { get { return _closeBtn; } }
    public Node Page { get { return _page; } }
    public ButtonNode BtnDot2 { get { return _btnDot2; } }
    public ButtonNode BtnDot1 { get { return _btnDot1; } }
    public ButtonNode Back { get { return _back; } }
    public ButtonNode Next { get { return _next; } }

    public event Action closeBtnClicked;
    public event Action btnDot2Clicked;
    public event Action btnDot1Clicked;
    public event Action backClicked;
    public event Action nextClicked;

    /// <summary>
    /// Game and ContentManager are read from root, so root must not be null. The bounding rect is
    /// copied and root is added as a child before the lookup runs, so a missing node throws out of
    /// the constructor after root is already attached.
    /// </summary>
    public FantasticRacePiggyInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// The search order matters: btnDot2 and btnDot1 are searched under _page rather than _modes,
    /// so _page must be found first. Close, back and next are searched under _modes. Click handlers
    /// are attached only after all seven lookups succeed, so a failed lookup leaves no handler
    /// attached.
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
      _page = _modes.BfSearch<Node>("page");
      if( _page == null )
        throw new ViewVerificationException("Can not find field _page");
      _btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
      if( _btnDot2 == null )
        throw new ViewVerificationException("Can not find field _btnDot2");
      _btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
      if( _btnDot1 == null )
        throw new ViewVerificationException("Can not find field _btnDot1");
      _back = _modes.BfSearch<ButtonNode>("back");
      if( _back == null )
        throw new ViewVerificationException("Can not find field _back");
      _next = _modes.BfSearch<ButtonNode>("next");
      if( _next == null )
        throw new ViewVerificationException("Can not find field _next");

      _closeBtn.Clicked += OncloseBtnClicked;
      _btnDot2.Clicked += OnbtnDot2Clicked;
      _btnDot1.Clicked += OnbtnDot1Clicked;
      _back.Clicked += OnbackClicked;
      _next.Clicked += OnnextClicked;
    }

    /// <summary>
    /// This is the non-blocking form: the send to Modes is handed to ContextMarshaller.MarshalAsync
    /// and the method returns without waiting. Every plain method below has this shape and differs
    /// only in the target node and the event string.
    /// </summary>
    public void Modes_show()
    {
      Log.Info("Sending event Modes show");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    /// <summary>
    /// With marshal true, the send goes through ContextMarshaller.Marshal instead of MarshalAsync.
    /// With false, SendEvent runs directly in the caller's context and no log line is written.
    /// </summary>
    public void Modes_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes show");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }

    /// <summary>
    /// Sends the string "default" to the same Modes state machine that the show methods target.
    /// </summary>
    public void Modes_default()
    {
      Log.Info("Sending event Modes default");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    public void Modes_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes default");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }

    /// <summary>
    /// The close button accepts only the sound events here. The back and next buttons also take
    /// "up" and "dis".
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
    /// Each string is passed as-is in a ParamEvent to the back button's own state machine. How that
    /// machine handles it depends on its defined transitions.
    /// </summary>
    public void back_up()
    {
      Log.Info("Sending event back up");
      ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void back_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event back up");
        ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    public void back_dis()
    {
      Log.Info("Sending event back dis");
      ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    public void back_dis_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event back dis");
        ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }
      else
      {
        _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }
    }

    public void back_play_sound()
    {
      Log.Info("Sending event back play_sound");
      ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    public void back_play_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event back play_sound");
        ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }
      else
      {
        _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
      }
    }

    public void back_stop_sound()
    {
      Log.Info("Sending event back stop_sound");
      ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void back_stop_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event back stop_sound");
        ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }
      else
      {
        _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
      }
    }

    /// <summary>
    /// The next button gets the same four event strings as back, only in a different method order.
    /// </summary>
    public void next_dis()
    {
      Log.Info("Sending event next dis");
      ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    public void next_dis_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event next dis");
        ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }
      else
      {
        _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }
    }

    public void next_up()
    {
      Log.Info("Sending event next up");
      ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void next_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event next up");
        ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    public void next_play_sound()
    {
      Log.Info("Sending event next play_sound");
      ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    public void next_play_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event next play_sound");
        ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }
      else
      {
        _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
      }
    }

    public void next_stop_sound()
    {
      Log.Info("Sending event next stop_sound");
      ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void next_stop_sound_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event next stop_sound");
        ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }
      else
      {
        _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
      }
    }

    /// <summary>
    /// Every click is logged first. closeBtnClicked is raised only when it has subscribers, so a
    /// click with no listener just leaves a log line. An override that does not call base stops the
    /// event from being raised.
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
    /// The dot buttons sit under page rather than directly under Modes, but their clicks are
    /// relayed the same way as the others.
    /// </summary>
    protected virtual void OnbtnDot2Clicked()
    {
      Log.Info("btnDot2Clicked");
      if(btnDot2Clicked != null)
      {
        btnDot2Clicked();
      }
    }

    protected virtual void OnbtnDot1Clicked()
    {
      Log.Info("btnDot1Clicked");
      if(btnDot1Clicked != null)
      {
        btnDot1Clicked();
      }
    }

    protected virtual void OnbackClicked()
    {
      Log.Info("backClicked");
      if(backClicked != null)
      {
        backClicked();
      }
    }

    protected virtual void OnnextClicked()
    {
      Log.Info("nextClicked");
      if(nextClicked != null)
      {
        nextClicked();
      }
    }

    /// <summary>
    /// Removing the handlers before base disposal stops the buttons from calling back into this
    /// view. The null checks let this run even if some fields were never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
      if (_btnDot2 != null) _btnDot2.Clicked -= OnbtnDot2Clicked;
      if (_btnDot1 != null) _btnDot1.Clicked -= OnbtnDot1Clicked;
      if (_back != null) _back.Clicked -= OnbackClicked;
      if (_next != null) _next.Clicked -= OnnextClicked;


      base.Dispose(disposing);
    }
  }
}
