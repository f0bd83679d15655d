/*
 * Wraps a loaded scene node tree as the Clover Chase lobby view and exposes named child nodes and
 * state-machine triggers. The constructor adopts the given root as a child, copies its bounds,
 * then resolves every required child node by name, failing fast if any is missing. Callers change
 * visuals by sending string events to the state machines of the Modes, timerStates and ribbon
 * nodes. Each trigger comes in two forms: one that goes through ContextMarshaller.MarshalAsync,
 * and a _Sync form that uses Marshal or, when asked, sends directly. Clicks on the info button are
 * relayed through the InfoBtnClicked event until disposal unhooks them.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using System;

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
  public class CloverChaseInLobbyViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(CloverChaseInLobbyViewBase));

    /// <summary>
    /// Fields are filled once by InitializeComponent during construction and stay null only if that
    /// lookup throws partway through.
    /// </summary>
    protected Node _root;
    protected Node _modes;
    protected RenderTargetOutputNode _potRt;
    protected Node _pot;
    protected Node _timerStates;
    protected BitmapTextNode _roundGreenTxt;
    protected BitmapTextNode _roundRedTxt;
    protected BitmapTextNode _timer_green;
    protected BitmapTextNode _timer_red;
    protected Node _ribbon;
    protected ProgressBarNode _rainbow;
    protected ButtonNode _infoBtn;

    public Node SceneRoot
    {
      get => _root;
    }

    public Node Modes
    {
      get => _modes;
    }

    public RenderTargetOutputNode PotRt
    {
      get => _potRt;
    }

    public Node Pot
    {
      get => _pot;
    }

    public Node TimerStates
    {
      get => _timerStates;
    }

    public BitmapTextNode RoundGreenTxt
    {
      get => _roundGreenTxt;
    }

    public BitmapTextNode RoundRedTxt
    {
      get => _roundRedTxt;
    }

    public BitmapTextNode Timer_green
    {
      get => _timer_green;
    }

    public BitmapTextNode Timer_red
    {
      get => _timer_red;
    }

    public Node Ribbon
    {
      get => _ribbon;
    }

    public ProgressBarNode Rainbow
    {
      get => _rainbow;
    }

    public ButtonNode InfoBtn
    {
      get => _infoBtn;
    }

    /// <summary>
    /// Raised from OnInfoBtnClicked; with no subscribers a click is only logged.
    /// </summary>
    public event Action InfoBtnClicked;

    /// <summary>
    /// root must be non-null, since its Game and ContentManager are read for the base call before
    /// anything else runs.
    /// </summary>
    public CloverChaseInLobbyViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      // Bounds are taken from root so this wrapper occupies the same area as the scene it adopts.
      BoundingRect = root.BoundingRect;
      AddChild(root);
      // Lookup runs after AddChild, so the view already contains root when the searches start.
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
    /// Each BfSearch runs beneath the node found just before it, which fixes the expected layout:
    /// Modes, then potRt, pot and timerStates, with both round and timer texts under timerStates,
    /// ribbon and rainbow under pot, and InfoBtn under Modes. The first missing node throws
    /// ViewVerificationException and aborts construction. The click handler is attached only after
    /// every lookup has succeeded.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");

      if (_modes == null)
        throw new ViewVerificationException("Can not find field _modes");

      _potRt = _modes.BfSearch<RenderTargetOutputNode>("potRt");

      if (_potRt == null)
        throw new ViewVerificationException("Can not find field _potRt");

      _pot = _potRt.BfSearch<Node>("pot");

      if (_pot == null)
        throw new ViewVerificationException("Can not find field _pot");

      _timerStates = _pot.BfSearch<Node>("timerStates");

      if (_timerStates == null)
        throw new ViewVerificationException("Can not find field _timerStates");

      _roundGreenTxt = _timerStates.BfSearch<BitmapTextNode>("roundGreenTxt");

      if (_roundGreenTxt == null)
        throw new ViewVerificationException("Can not find field _roundGreenTxt");

      _roundRedTxt = _timerStates.BfSearch<BitmapTextNode>("roundRedTxt");

      if (_roundRedTxt == null)
        throw new ViewVerificationException("Can not find field _roundRedTxt");

      _timer_green = _timerStates.BfSearch<BitmapTextNode>("timer_green");

      if (_timer_green == null)
        throw new ViewVerificationException("Can not find field _timer_green");

      _timer_red = _timerStates.BfSearch<BitmapTextNode>("timer_red");

      if (_timer_red == null)
        throw new ViewVerificationException("Can not find field _timer_red");

      _ribbon = _pot.BfSearch<Node>("ribbon");

      if (_ribbon == null)
        throw new ViewVerificationException("Can not find field _ribbon");

      _rainbow = _pot.BfSearch<ProgressBarNode>("rainbow");

      if (_rainbow == null)
        throw new ViewVerificationException("Can not find field _rainbow");

      _infoBtn = _modes.BfSearch<ButtonNode>("InfoBtn");

      if (_infoBtn == null)
        throw new ViewVerificationException("Can not find field _infoBtn");
      _infoBtn.Clicked += OnInfoBtnClicked;

    }

    public void Modes_show()
    {
      Log.Info("Sending event Modes show");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    /// <summary>
    /// With marshal false the event is sent directly on the calling thread and nothing is logged;
    /// otherwise ContextMarshaller.Marshal is used in place of MarshalAsync.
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

    public void Modes_hide()
    {
      Log.Info("Sending event Modes hide");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    public void Modes_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes hide");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }

    /// <summary>
    /// timerStates and ribbon each accept "red" and "green" events; switching the colour takes one
    /// call per node.
    /// </summary>
    public void timerStates_red()
    {
      Log.Info("Sending event timerStates red");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
    }

    public void timerStates_red_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates red");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red"));
      }
    }

    public void timerStates_green()
    {
      Log.Info("Sending event timerStates green");
      ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")));
    }

    public void timerStates_green_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates green");
        ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green"));
      }
    }

    public void ribbon_red()
    {
      Log.Info("Sending event ribbon red");
      ContextMarshaller.MarshalAsync(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red")));
    }

    public void ribbon_red_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event ribbon red");
        ContextMarshaller.Marshal(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red")));
      }
      else
      {
        _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red"));
      }
    }

    public void ribbon_green()
    {
      Log.Info("Sending event ribbon green");
      ContextMarshaller.MarshalAsync(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green")));
    }

    public void ribbon_green_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event ribbon green");
        ContextMarshaller.Marshal(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green")));
      }
      else
      {
        _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green"));
      }
    }

    /// <summary>
    /// Virtual, so an override that does not call this base version stops InfoBtnClicked from being
    /// raised.
    /// </summary>
    protected virtual void OnInfoBtnClicked()
    {
      Log.Info("InfoBtnClicked");
      if (InfoBtnClicked != null)
      {
        InfoBtnClicked();
      }
    }

    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      // _infoBtn is null when construction failed before it was found, so the unhook is skipped in
      // that case.
      if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
      base.Dispose(disposing);
    }

  }
}
