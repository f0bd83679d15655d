// Do not modify code, it is generated automatically
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
  /// <summary>
  /// Wraps a loaded scene node: the constructor adds it as a child, finds the "Modes", "okBtn" and
  /// "closeBtn" nodes beneath it, and exposes them as properties. The button clicks are re-raised
  /// as the okBtnClicked and closeBtnClicked events. Each pair of public methods sends one fixed
  /// string event to one of those nodes' state machines, as either the plain version or the _Sync
  /// version.
  /// </summary>
  public class CandylandMagicTutorialViewBase : Node
  {
    /// <summary>
    /// Static, so every instance shares one logger. Lifecycle calls log at Trace level, while sent
    /// events and clicks log at Info.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicTutorialViewBase");
    /// <summary>
    /// Holds the node passed to the constructor; it is also returned by SceneRoot.
    /// </summary>
    protected Node _root;
    /// <summary>
    /// The node found by the name "Modes" under _root. The tutorial_* methods send to its state
    /// machine. After the constructor returns it is never null, because a failed lookup throws
    /// instead.
    /// </summary>
    protected Node _modes;
    /// <summary>
    /// Found under _modes, not under _root. Its Clicked event is subscribed in InitializeComponent
    /// and unsubscribed in Dispose.
    /// </summary>
    protected ButtonNode _okBtn;
    protected ButtonNode _closeBtn;

    public Node SceneRoot {
      get { return _root; }
    }

    public Node Modes {
      get { return _modes; }
    }

    public ButtonNode OkBtn {
      get { return _okBtn; }
    }

    public ButtonNode CloseBtn {
      get { return _closeBtn; }
    }

    /// <summary>
    /// Parameterless; raised by OnokBtnClicked each time _okBtn reports a click.
    /// </summary>
    public event Action okBtnClicked;

    public event Action closeBtnClicked;

    /// <summary>
    /// The base node takes root's Game and ContentManager, and its bounding rect is copied from
    /// root before root is attached. InitializeComponent runs last. If any named node is missing it
    /// throws ViewVerificationException, so no instance is returned without all three fields set.
    /// </summary>
    public CandylandMagicTutorialViewBase (Node root) : base (root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      this.BoundingRect = root.BoundingRect;
      this.AddChild (root);
      InitializeComponent (root);
    }

    /// <summary>
    /// Adds only a trace line; a subclass that overrides this should still call base.
    /// </summary>
    protected override void OnInitialize ()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize ();
    }

    protected override void OnDeinitialize ()
    {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize ();
    }

    /// <summary>
    /// The order of lookups matters: okBtn and closeBtn are searched only inside _modes, so _modes
    /// must be found first. A button placed elsewhere under root would fail verification even if
    /// its name matched.
    /// </summary>
    void InitializeComponent (Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node> ("Modes");
      if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
      _okBtn = _modes.BfSearch<ButtonNode> ("okBtn");
      if (_okBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
      _closeBtn = _modes.BfSearch<ButtonNode> ("closeBtn");
      if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");

      // Subscribing happens only after all three lookups succeed, so a failed verification leaves
      // no handlers attached to the buttons.
      _okBtn.Clicked += OnokBtnClicked;
      _closeBtn.Clicked += OncloseBtnClicked;
    }

    /// <summary>
    /// Passes the send to ContextMarshaller.MarshalAsync with this node's Game. The lambda reads
    /// _modes when the marshaller runs it, not when this method is called.
    /// </summary>
    public void Modes_tutorial_1()
    {
        Log.Info("Sending event Modes tutorial_1");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
    }

    /// <summary>
    /// When marshal is true, this logs and routes the send through ContextMarshaller.Marshal,
    /// whereas the plain variant uses MarshalAsync. When marshal is false, SendEvent is called
    /// directly on the current thread and nothing is logged.
    /// </summary>
    public void Modes_tutorial_1_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_1");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
        }
    }

    /// <summary>
    /// Same shape as Modes_tutorial_1, with the event string "tutorial_1_end". Every other Modes_*
    /// method differs from its pair only in the string it sends.
    /// </summary>
    public void Modes_tutorial_1_end()
    {
        Log.Info("Sending event Modes tutorial_1_end");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
    }

    public void Modes_tutorial_1_end_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_1_end");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
        }
    }

    public void Modes_tutorial_0()
    {
        Log.Info("Sending event Modes tutorial_0");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
    }

    public void Modes_tutorial_0_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_0");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
        }
    }

    public void Modes_tutorial_0_end()
    {
        Log.Info("Sending event Modes tutorial_0_end");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
    }

    public void Modes_tutorial_0_end_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_0_end");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
        }
    }

    public void Modes_tutorial_2_end()
    {
        Log.Info("Sending event Modes tutorial_2_end");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
    }

    public void Modes_tutorial_2_end_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_2_end");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
        }
    }

    public void Modes_tutorial_2()
    {
        Log.Info("Sending event Modes tutorial_2");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
    }

    public void Modes_tutorial_2_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_2");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
        }
    }

    /// <summary>
    /// Sends "tutorial_empty" to the same _modes state machine as the numbered tutorial events.
    /// </summary>
    public void Modes_tutorial_empty()
    {
        Log.Info("Sending event Modes tutorial_empty");
        ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
    }

    public void Modes_tutorial_empty_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event Modes tutorial_empty");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        } else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
        }
    }

    /// <summary>
    /// Targets _okBtn's own state machine rather than _modes, so the same event name can mean
    /// something separate on each node.
    /// </summary>
    public void okBtn_sound_play()
    {
        Log.Info("Sending event okBtn sound_play");
        ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
    }

    public void okBtn_sound_play_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        } else {
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
        }
    }

    public void okBtn_sound_stop()
    {
        Log.Info("Sending event okBtn sound_stop");
        ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
    }

    public void okBtn_sound_stop_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        } else {
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
        }
    }

    /// <summary>
    /// The same "sound_play" string as okBtn_sound_play, but delivered to _closeBtn's state
    /// machine, so only that button receives it.
    /// </summary>
    public void closeBtn_sound_play()
    {
        Log.Info("Sending event closeBtn sound_play");
        ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
    }

    public void closeBtn_sound_play_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        } else {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
        }
    }

    public void closeBtn_sound_stop()
    {
        Log.Info("Sending event closeBtn sound_stop");
        ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
    }

    public void closeBtn_sound_stop_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        } else {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
        }
    }

    /// <summary>
    /// Sends "dis" to _closeBtn only; there is no matching method for _okBtn.
    /// </summary>
    public void closeBtn_dis()
    {
        Log.Info("Sending event closeBtn dis");
        ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    public void closeBtn_dis_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event closeBtn dis");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        } else {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// Sends "up" to _closeBtn's state machine.
    /// </summary>
    public void closeBtn_up()
    {
        Log.Info("Sending event closeBtn up");
        ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    public void closeBtn_up_Sync(bool marshal = true)
    {
        if (marshal) {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        } else {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
    }

    /// <summary>
    /// Virtual: an override replaces the forwarding unless it calls base. The null check means a
    /// click with no subscribers only logs.
    /// </summary>
    protected virtual void OnokBtnClicked()
    {
      Log.Info("okBtnClicked");
      if (okBtnClicked != null) {
        okBtnClicked();
      }
    }

    /// <summary>
    /// Handler subscribed to _closeBtn.Clicked; it logs, then raises closeBtnClicked if anyone is
    /// attached.
    /// </summary>
    protected virtual void OncloseBtnClicked()
    {
      Log.Info("closeBtnClicked");
      if (closeBtnClicked != null) {
        closeBtnClicked();
      }
    }

    /// <summary>
    /// Unsubscribes both click handlers before base.Dispose runs. The null checks skip any button
    /// field that was never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");

      if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
      if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

      base.Dispose (disposing);
    }
  }
}
