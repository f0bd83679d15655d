/*
 * Wraps a loaded scene subtree in a Node that exposes its Modes and CloseBtn parts and drives them
 * with string events. The constructor copies the root's bounds, attaches the root as a child, then
 * looks up both parts and throws if either is missing. The show/hide and click-sound methods send
 * named events to the parts' state machines. A CloseBtn click is relayed as CloseBtnClicked until
 * Dispose unhooks the handler.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System.Timers;

namespace Solrivex.BaseViews.Popups
{
  public class PopupsSweepstakesV2PopupsEndCrmViewBase : Node
  {
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2PopupsEndCrmViewBase");

    /// <summary>
    /// Provides an access to the scene root component 
    /// </summary>
    public Node SceneRoot => _root;
    /// <summary>
    /// Provides an access to the scene component Modes
    /// </summary>
    public Node Modes => _modes;
    /// <summary>
    /// Provides an access to the scene component CloseBtn
    /// </summary>
    public ButtonNode CloseBtn => _closeBtn;

    public event System.Action CloseBtnClicked;

    protected Node _root;
    protected Node _modes;
    protected ButtonNode _closeBtn;

    /// <summary>
    /// InitializeComponent runs last, so a missing part surfaces here as a
    /// ViewVerificationException and the constructor returns no view.
    /// </summary>
    public PopupsSweepstakesV2PopupsEndCrmViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// CloseBtn is searched under _modes, not the root, so the button must sit inside Modes. The
    /// click handler is attached only after both lookups succeed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
      _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
      _closeBtn.Clicked += OnCloseBtnClicked;
    }

    /// <summary>
    /// Hands the "hide" send to Game.MarshalAsync instead of calling the state machine directly.
    /// The _Sync variant below uses Game.Marshal.
    /// </summary>
    public void Modes_hide()
    {
      Log.Info("Sending event Modes hide");
      Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    /// <summary>
    /// With marshal set to false, the event goes straight to the state machine on the calling
    /// thread and no log line is written.
    /// </summary>
    public void Modes_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes hide");
        Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }

    public void Modes_show()
    {
      Log.Info("Sending event Modes show");
      Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    public void Modes_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes show");
        Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }

    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }

    public void CloseBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");
        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
      }
    }

    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");
      Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }

    public void CloseBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");
        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
      {
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// An override that skips base stops CloseBtnClicked from being raised. With no subscribers,
    /// only the log line runs.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }
    /// <summary>
    /// The null check covers a view whose lookup failed before _closeBtn was assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_closeBtn != null)
        _closeBtn.Clicked -= OnCloseBtnClicked;
      base.Dispose(disposing);
    }
  }
}
