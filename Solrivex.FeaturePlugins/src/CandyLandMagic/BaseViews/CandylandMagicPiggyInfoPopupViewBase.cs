/*
 * Wraps a prebuilt scene subtree for a paged info popup so other code can drive it by name and
 * react to its buttons. The constructor adopts the given root node as a child, finds the named
 * nodes beneath it by breadth-first search, and wires each button's Clicked event to a virtual
 * handler that logs and re-raises it as a public parameterless Action event. The remaining public
 * methods send fixed string events to the state machines of the Modes node and of the close, back
 * and next buttons. Each plain method hands the send to ContextMarshaller.MarshalAsync on Game,
 * while each _Sync variant uses ContextMarshaller.Marshal, or sends directly when marshal is
 * false. Dispose removes the click subscriptions before base disposal.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
  public class CandylandMagicPiggyInfoPopupViewBase : Node
  {
    /// <summary>
    /// Holds the node passed to the constructor; all the other node fields are located somewhere
    /// beneath it.
    /// </summary>
    protected Node _root;
    public Node SceneRoot { get { return _root; } }
    protected Node _modes;
    public Node Modes { get { return _modes; } }
    protected ButtonNode _closeBtn;
    public ButtonNode CloseBtn { get { return _closeBtn; } }
    protected ButtonNode _back;
    public ButtonNode Back { get { return _back; } }
    protected ButtonNode _next;
    public ButtonNode Next { get { return _next; } }
    protected Node _page;
    public Node Page { get { return _page; } }
    protected ButtonNode _btnDot2;
    public ButtonNode BtnDot2 { get { return _btnDot2; } }
    protected ButtonNode _btnDot1;
    public ButtonNode BtnDot1 { get { return _btnDot1; } }
    /// <summary>
    /// One static logger shared by every instance: constructor and lifecycle steps log at Trace,
    /// while event sends and clicks log at Info.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPiggyInfoPopupViewBase");
        
    /// <summary>
    /// The bounding rect is copied from root so this wrapper covers the same area as the content it
    /// adopts. InitializeComponent runs after AddChild, so if a lookup fails, the root is already a
    /// child when ViewVerificationException propagates out of the constructor.
    /// </summary>
    public CandylandMagicPiggyInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      BoundingRect = root.BoundingRect;
      AddChild(root);
      InitializeComponent(root);
    }

    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      // Only adds a trace entry around the base behaviour; no extra setup happens here.
      base.OnInitialize();
    }

    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");
      // Only traces; click handlers are not removed here but in Dispose.
      base.OnDeinitialize();
    }

    /// <summary>
    /// The lookups form a chain: Modes is searched from root, the close, back, next buttons and
    /// page from Modes, and both dots from page, so each node must sit under its parent in the
    /// scene. The first missing node throws and leaves the later fields null. No Clicked handler is
    /// attached until every lookup has passed. For example, if "next" is absent, _closeBtn and
    /// _back are set but neither is subscribed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");
      if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
      _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
      if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
      _back = _modes.BfSearch<ButtonNode>("back");
      if (_back == null) throw new ViewVerificationException("Can not find field _back");
      _next = _modes.BfSearch<ButtonNode>("next");
      if (_next == null) throw new ViewVerificationException("Can not find field _next");
      _page = _modes.BfSearch<Node>("page");
      if (_page == null) throw new ViewVerificationException("Can not find field _page");
      _btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
      if (_btnDot2 == null) throw new ViewVerificationException("Can not find field _btnDot2");
      _btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
      if (_btnDot1 == null) throw new ViewVerificationException("Can not find field _btnDot1");

      _closeBtn.Clicked += OncloseBtnClicked;
      _back.Clicked += OnbackClicked;
      _next.Clicked += OnnextClicked;
      _btnDot2.Clicked += OnbtnDot2Clicked;
      _btnDot1.Clicked += OnbtnDot1Clicked;
    }

    // ----------------------- Modes -----------------------

    public void Modes_show()
    {
      // The lambda reads _modes when it runs on the game context, not when this method is called.
      Log.Info("Sending event Modes show");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    /// <summary>
    /// With marshal true the send goes through Marshal instead of MarshalAsync. With false it runs
    /// on the calling thread.
    /// </summary>
    public void Modes_show_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes show");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else
      {
        // This direct path skips the Info log that the marshalled paths write.
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }

    public void Modes_default()
    {
      // Same pattern as Modes_show, with the event string "default" instead of "show".
      Log.Info("Sending event Modes default");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    public void Modes_default_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event Modes default");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }

    // ----------------------- closeBtn -----------------------

    public void closeBtn_play_sound()
    {
      Log.Info("Sending event closeBtn play_sound");
      // Targets the close button's own state machine, not Modes; this class shows no sound
      // playback of its own.
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
    }

    public void closeBtn_play_sound_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event closeBtn play_sound");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
      }
      else
      {
        // Unmarshalled send, so no log line is written for this path.
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
      }
    }

    public void closeBtn_stop_sound()
    {
      Log.Info("Sending event closeBtn stop_sound");
      ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void closeBtn_stop_sound_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event closeBtn stop_sound");
        ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
      }
    }

    // ----------------------- back -----------------------

    public void back_up()
    {
      // The back and next buttons both accept "up" and "dis", and the methods pass those strings
      // through unchanged.
      Log.Info("Sending event back up");
      ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void back_up_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event back up");
        ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        // Direct send with no logging, matching the other unmarshalled branches.
        _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    public void back_dis()
    {
      Log.Info("Sending event back dis");
      ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    public void back_dis_Sync(bool marshal=true)
    {
      if(marshal)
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

    public void back_play_sound_Sync(bool marshal=true)
    {
      if(marshal)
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

    public void back_stop_sound_Sync(bool marshal=true)
    {
      if(marshal)
      {
        Log.Info("Sending event back stop_sound");
        ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
      }
      else
      {
        _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
      }
    }

    // ----------------------- next -----------------------

    public void next_dis()
    {
      Log.Info("Sending event next dis");
      // Identical to back_dis except for the target node; the state machine decides what "dis"
      // does.
      ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    public void next_dis_Sync(bool marshal=true)
    {
      if(marshal)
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

    public void next_up_Sync(bool marshal=true)
    {
      if(marshal)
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

    public void next_play_sound_Sync(bool marshal=true)
    {
      if(marshal)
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
      // Last of the sound pairs; the page node and the dot buttons get no event-sending methods,
      // only click events.
      ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
    }

    public void next_stop_sound_Sync(bool marshal=true)
    {
      if(marshal)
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
    /// Raised only from OncloseBtnClicked, which is attached to _closeBtn.Clicked during
    /// InitializeComponent.
    /// </summary>
    public event Action closeBtnClicked;
    protected virtual void OncloseBtnClicked()
    {
      Log.Info("closeBtnClicked");
      // With no subscribers the click is only logged. Derived classes can override the handler to
      // act without subscribing.
      if(closeBtnClicked != null)
      {
        closeBtnClicked();
      }
    }

    public event Action backClicked;
    protected virtual void OnbackClicked()
    {
      Log.Info("backClicked");
      if(backClicked != null)
      {
        backClicked();
      }
    }

    public event Action nextClicked;
    protected virtual void OnnextClicked()
    {
      Log.Info("nextClicked");
      if(nextClicked != null)
      {
        nextClicked();
      }
    }

    /// <summary>
    /// Both dot buttons are found under page and forward clicks in the same way as the other
    /// buttons.
    /// </summary>
    public event Action btnDot2Clicked;
    protected virtual void OnbtnDot2Clicked()
    {
      Log.Info("btnDot2Clicked");
      if(btnDot2Clicked != null)
      {
        btnDot2Clicked();
      }
    }

    public event Action btnDot1Clicked;
    protected virtual void OnbtnDot1Clicked()
    {
      Log.Info("btnDot1Clicked");
      if(btnDot1Clicked != null)
      {
        btnDot1Clicked();
      }
    }

    /// <summary>
    /// Each unsubscription is guarded because a field may still be null if InitializeComponent
    /// stopped at a missing node. Handlers are removed before base.Dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if(_closeBtn != null)_closeBtn.Clicked -= OncloseBtnClicked;
      if(_back != null)_back.Clicked -= OnbackClicked;
      if(_next != null)_next.Clicked -= OnnextClicked;
      if(_btnDot2 != null)_btnDot2.Clicked -= OnbtnDot2Clicked;
      if(_btnDot1 != null)_btnDot1.Clicked -= OnbtnDot1Clicked;

      base.Dispose(disposing);
    }
  }
}
