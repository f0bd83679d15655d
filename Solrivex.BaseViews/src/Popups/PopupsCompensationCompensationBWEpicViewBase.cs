/*
 * Wraps a popup scene holding a compensation text and OK and close buttons, resolving each by name
 * at construction and failing if any is absent. Button clicks are re-raised as public events.
 * Named string events can be sent to either button's state machine, through ContextMarshaller for
 * the game or directly. Dispose removes the click handlers.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups
{
  public class PopupsCompensationCompensationBWEpicViewBase : Node
  {
    protected Node _root;
    public Node SceneRoot => _root;
    protected BitmapTextNode _compensationText;
    public BitmapTextNode CompensationText => _compensationText;
    protected ButtonNode _okBtn;
    public ButtonNode OkBtn => _okBtn;
    protected ButtonNode _closeBtn;
    public ButtonNode CloseBtn => _closeBtn;
    public event Action OkBtnClicked;
    public event Action CloseBtnClicked;
    /// <summary>
    /// root must be non-null, since root.Game is read for the base call. Its bounding rect is
    /// copied before root is added as the only child this constructor adds.
    /// </summary>
    public PopupsCompensationCompensationBWEpicViewBase(Node root) : base(root.Game, root.ContentManager)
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
    /// Lookups run in field order and each throws ViewVerificationException if absent.
    /// Subscriptions happen only after all three succeed, so a failed lookup leaves no handler
    /// attached.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
      if (_compensationText == null) throw new ViewVerificationException($"Can not find field _compensationText");
      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null) throw new ViewVerificationException($"Can not find field _okBtn");
      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null) throw new ViewVerificationException($"Can not find field _closeBtn");
      _okBtn.Clicked += OnOkBtnClicked;
      _closeBtn.Clicked += OnCloseBtnClicked;
    }
    /// <summary>
    /// Logs, then passes the send to ContextMarshaller.MarshalAsync for this node's Game.
    /// </summary>
    public void OkBtn_click_sound_play()
    {
      Log.Info("Sending event OkBtn click_sound_play");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    /// <summary>
    /// The default path marshals through ContextMarshaller.Marshal and logs. Passing false sends on
    /// the current thread without a log line.
    /// </summary>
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
    /// Here the close button has hide, up and both click-sound pairs, while the OK button has only
    /// the click-sound pairs.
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
    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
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
    /// The null check lets a click through with no subscribers. Subclasses can override this to
    /// react to the click, keeping the base call if the event should still fire.
    /// </summary>
    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");
      if (OkBtnClicked != null) OkBtnClicked();
    }
    protected virtual void OnCloseBtnClicked()
    {
      Log.Info("CloseBtnClicked");
      if (CloseBtnClicked != null) CloseBtnClicked();
    }
    /// <summary>
    /// Unsubscribes before base disposal. Each field is null-checked so this also runs when a field
    /// was never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      base.Dispose(disposing);
    }
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationBWEpicViewBase");
  }
}
