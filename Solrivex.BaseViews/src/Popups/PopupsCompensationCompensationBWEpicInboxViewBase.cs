/*
 * Wraps a loaded popup scene in a node, finds its compensation text and its close, OK and info
 * buttons by name, and turns their clicks into C# events for other code to subscribe to. Every
 * named node is resolved before any click handler is attached, so a scene missing one fails
 * construction outright. The close and OK buttons also get methods that send named string events
 * to their state machines, either through ContextMarshaller for the game or directly. Dispose
 * detaches the handlers added at construction.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups
{
  public class PopupsCompensationCompensationBWEpicInboxViewBase : Node
  {
    protected Node _root;
    public Node SceneRoot => _root;
    protected BitmapTextNode _compensationText;
    public BitmapTextNode CompensationText => _compensationText;
    protected ButtonNode _closeBtn;
    public ButtonNode CloseBtn => _closeBtn;
    protected ButtonNode _okBtn;
    public ButtonNode OkBtn => _okBtn;
    protected ButtonNode _infoBtn;
    public ButtonNode InfoBtn => _infoBtn;
    public event Action CloseBtnClicked;
    public event Action OkBtnClicked;
    public event Action InfoBtnClicked;
    /// <summary>
    /// A null root throws when root.Game is read for the base call, before any logging. The
    /// bounding rect is copied from root so the wrapper takes the scene's size, and root becomes
    /// this node's child.
    /// </summary>
    public PopupsCompensationCompensationBWEpicInboxViewBase(Node root) : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      this.BoundingRect = root.BoundingRect;
      this.AddChild(root);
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
    /// Each lookup is checked right after it runs, and all checks come before any Clicked
    /// subscription. So a missing node throws ViewVerificationException with no handler left on the
    /// buttons. The message names the field, not the searched node name.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
      if (_compensationText == null) throw new ViewVerificationException($"Can not find field _compensationText");
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null) throw new ViewVerificationException($"Can not find field _closeBtn");
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null) throw new ViewVerificationException($"Can not find field _okBtn");
      _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null) throw new ViewVerificationException($"Can not find field _infoBtn");
      _closeBtn.Clicked += OnCloseBtnClicked;
      _okBtn.Clicked += OnOkBtnClicked;
      _infoBtn.Clicked += OnInfoBtnClicked;
    }
    /// <summary>
    /// The log line is written at call time, then the send to the close button's state machine is
    /// handed to ContextMarshaller.MarshalAsync with this node's Game.
    /// </summary>
    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    /// <summary>
    /// With marshal true (the default) the send goes through ContextMarshaller.Marshal and is
    /// logged. With marshal false it runs on the calling thread and nothing is logged.
    /// </summary>
    public void CloseBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    }
    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }
    public void CloseBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
    /// <summary>
    /// Only the close button gets hide and up. The OK button has just the two click-sound pairs,
    /// and the info button has no state-machine methods.
    /// </summary>
    public void CloseBtn_hide()
    {
      Log.Info("Sending event CloseBtn hide");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    public void CloseBtn_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn hide");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    }
    public void CloseBtn_up()
    {
      Log.Info("Sending event CloseBtn up");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }
    public void CloseBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn up");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    }
    public void OkBtn_click_sound_play()
    {
      Log.Info("Sending event OkBtn click_sound_play");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    public void OkBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event OkBtn click_sound_play");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    }
    public void OkBtn_click_sound_default()
    {
      Log.Info("Sending event OkBtn click_sound_default");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }
    public void OkBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event OkBtn click_sound_default");
        Pulse.ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
    /// <summary>
    /// Called from the button's Clicked handler. It logs even with no subscribers, and the null
    /// check keeps a click with no subscribers from throwing. An override that skips the base call
    /// stops both the log and the public event.
    /// </summary>
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null) CloseBtnClicked();
    }
    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");
      if (OkBtnClicked != null) OkBtnClicked();
    }
    protected virtual void OnInfoBtnClicked()
    {
      Log.Info("InfoBtnClicked");
      if (InfoBtnClicked != null) InfoBtnClicked();
    }
    /// <summary>
    /// Handlers are detached before base disposal. The null checks let this run even when a field
    /// was never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
      if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
      base.Dispose(disposing);
    }
    /// <summary>
    /// Static, so it is shared by all instances and ready before the constructor's first log call.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationBWEpicInboxViewBase");
  }
}
