/*
 * Wraps a prebuilt scene node as a popup view. The constructor adopts the given root's bounds,
 * attaches it as a child, then looks up named descendants by breadth-first search and throws
 * ViewVerificationException if any is missing. Each public command method sends a fixed string
 * event to one found node's state machine, either through ContextMarshaller.MarshalAsync or, in
 * the _Sync variants, through Marshal or directly when marshal is false. Clicks on the close
 * button are re-raised as CloseBtnClicked, and Dispose removes that handler.
 */
namespace Solrivex.BaseViews.Popups {

  using System;

  using Pulse;
  using Pulse.Events;
  using Pulse.Input;
  using Pulse.Scene;

  using MetroLog;

  using Solrivex.Common;
  using Solrivex.Common.View;

  public class PopupsRateUsPopupthxForTimePopupViewBase : Pulse.Scene.Node {

    /// <summary>
    /// One logger is shared by every instance. Lifecycle steps log at Trace level, and event sends
    /// and clicks log at Info level.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsRateUsPopupthxForTimePopupViewBase");

    protected Node _root;
    public Node SceneRoot { get => _root; }

    protected Node _rootModes;
    public Node RootModes { get => _rootModes; }

    protected ButtonNode _closeBtn;
    public ButtonNode CloseBtn { get => _closeBtn; }

    protected Node _modesModes;
    public Node ModesModes { get => _modesModes; }


    public event Action CloseBtnClicked;

    /// <summary>
    /// The base node takes the root's Game and ContentManager, and this view copies the root's
    /// BoundingRect. Because InitializeComponent runs last and can throw, a tree that lacks a
    /// required node fails in the constructor and no half-wired view is returned.
    /// </summary>
    public PopupsRateUsPopupthxForTimePopupViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");
      BoundingRect = root.BoundingRect;
      AddChild(root);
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

    /// <summary>
    /// The lookups depend on each other: CloseBtn and the second "Modes" are searched from
    /// _rootModes, so _rootModes must be found first. The Clicked handler is attached only after
    /// all three lookups succeed, so a failed lookup leaves no subscription on the button.
    /// </summary>
    private void InitializeComponent(Pulse.Scene.Node root) {

      _root = root;

      _rootModes = _root.BfSearch<Node>("Modes");
      if (_rootModes == null)
        throw new ViewVerificationException("Can not find field _rootModes");

      _closeBtn = _rootModes.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null)
        throw new ViewVerificationException("Can not find field _closeBtn");

      _modesModes = _rootModes.BfSearch<Node>("Modes");
      if (_modesModes == null)
        throw new ViewVerificationException("Can not find field _modesModes");

      _closeBtn.Clicked += OnCloseBtnClicked;
    }

    /// <summary>
    /// Hands the send to MarshalAsync and returns. The log line is written on the caller's thread,
    /// before the event reaches the state machine.
    /// </summary>
    public void RootModes_hide() {
      Log.Info("Sending event RootModes hide");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
    }
    /// <summary>
    /// When marshal is true, the send goes through Marshal instead of MarshalAsync. When it is
    /// false, the event goes straight to the state machine on the calling thread and nothing is
    /// logged.
    /// </summary>
    public void RootModes_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event RootModes hide");

        Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
      } else {
        _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
      }
    }
    public void RootModes_show() {
      Log.Info("Sending event RootModes show");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
    }
    public void RootModes_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event RootModes show");

        Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
      } else {
        _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
      }
    }
    public void RootModes_empty() {
      Log.Info("Sending event RootModes empty");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
    }
    public void RootModes_empty_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event RootModes empty");

        Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
      } else {
        _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
      }
    }
    /// <summary>
    /// The CloseBtn methods repeat the RootModes pattern against _closeBtn's state machine, with
    /// the event names hide, up, click_sound_play and click_sound_default.
    /// </summary>
    public void CloseBtn_hide() {
      Log.Info("Sending event CloseBtn hide");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
    }
    public void CloseBtn_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event CloseBtn hide");

        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
      }
    }
    public void CloseBtn_up() {
      Log.Info("Sending event CloseBtn up");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }
    public void CloseBtn_up_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event CloseBtn up");

        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }
    public void CloseBtn_click_sound_play() {
      Log.Info("Sending event CloseBtn click_sound_play");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
    }
    public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event CloseBtn click_sound_play");

        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
      }
    }
    public void CloseBtn_click_sound_default() {
      Log.Info("Sending event CloseBtn click_sound_default");

      Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
    }
    public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event CloseBtn click_sound_default");

        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// The null check covers the case where nothing is subscribed. A subclass override that does
    /// not call this base method stops CloseBtnClicked from being raised.
    /// </summary>
    protected virtual void OnCloseBtnClicked() {
      Log.Info("CloseBtnClicked");

      if (CloseBtnClicked != null) {
        CloseBtnClicked();
      }
    }

    protected override void Dispose(bool disposing) {
      Log.Trace("Dispose");
      // _closeBtn can still be null if construction threw before the button was found.
      // Unsubscribing before base.Dispose stops the button from calling back into a disposed view.
      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      base.Dispose(disposing);
    }

    #region CUSTOM-Code
    #endregion
  }
}
