/*
 * Wraps a loaded scene subtree as a dialog view. The constructor adopts the given root node and
 * looks up a close button, an OK button, an info button, and a booster-count group with its holder
 * and count text. If any of these is missing it throws ViewVerificationException. Clicks on the
 * three buttons are forwarded by virtual handlers to the public CloseBtnClicked, OkBtnClicked and
 * InfoBtnClicked events. Paired helpers send fixed string events to the state machines of the
 * close button and the booster group, either marshalled or direct. Dispose removes the click
 * handlers and then disposes the base node.
 */
#pragma warning disable 1591

using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;

namespace Solrivex.Features.Challenges.BaseViews
{
  /// <summary>
  /// Subclasses can override the click handlers and lifecycle hooks, and use the protected node
  /// fields directly.
  /// </summary>
  public class ChallengeItemsTaskCompleteInboxViewBase : Node
  {
    /// <summary>
    /// One logger is shared by all instances; Trace covers construction, initialization and
    /// disposal, and Info covers clicks and sent events.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChallengeItemsTaskCompleteInboxViewBase");

    /// <summary>
    /// These fields are assigned only in InitializeComponent and are all non-null once the
    /// constructor returns normally.
    /// </summary>
    protected Node _root;
    protected ButtonNode _closeBtn;
    protected Node _boosterCountController;
    protected Node _boosterHolder;
    protected BitmapTextNode _boosterCount;
    protected ButtonNode _okBtn;
    protected ButtonNode _infoBtn;

    /// <summary>
    /// These read-only accessors expose the found nodes; SceneRoot is the constructor's argument,
    /// now a child of this node.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    public ButtonNode CloseBtn { get { return _closeBtn; } }
    public Node BoosterCountController { get { return _boosterCountController; } }
    public Node BoosterHolder { get { return _boosterHolder; } }
    public BitmapTextNode BoosterCount { get { return _boosterCount; } }
    public ButtonNode OkBtn { get { return _okBtn; } }
    public ButtonNode InfoBtn { get { return _infoBtn; } }

    #region CloseBtnClicked event
    /// <summary>
    /// Invoked synchronously from OnCloseBtnClicked during the button's Clicked callback.
    /// </summary>
    public event Action CloseBtnClicked;
    #endregion
    #region OkBtnClicked event
    public event Action OkBtnClicked;
    #endregion
    #region InfoBtnClicked event
    public event Action InfoBtnClicked;
    #endregion

    #region Constructor
    /// <summary>
    /// The base call reads root.Game and root.ContentManager, so a null root fails before any
    /// logging; the root becomes a child before the lookups run.
    /// </summary>
    public ChallengeItemsTaskCompleteInboxViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // Copies the root's bounds, so this wrapper occupies the same rectangle.
      BoundingRect = root.BoundingRect;

      AddChild(root);
      InitializeComponent(root);
    }

    /// <summary>Derived classes may override / assign script etc.</summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");

      base.OnInitialize();
    }

    /// <summary>Derived classes may override / clear script etc.</summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");

      base.OnDeinitialize();
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// The lookups run in a fixed order and stop at the first missing node with
    /// ViewVerificationException. boosterHolder and boosterCount are found beneath
    /// boosterCountController, not the root. The three Clicked subscriptions come last, so they
    /// exist only when every node was found.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;

      _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
      if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

      _boosterCountController = _root.BfSearch<Node>("boosterCountController");
      if (_boosterCountController == null) throw new ViewVerificationException("Can not find field _boosterCountController");

      _boosterHolder = _boosterCountController.BfSearch<Node>("boosterHolder");
      if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

      _boosterCount = _boosterCountController.BfSearch<BitmapTextNode>("boosterCount");
      if (_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount");

      _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
      if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

      _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");



      _closeBtn.Clicked += OnCloseBtnClicked;
      _okBtn.Clicked += OnOkBtnClicked;
      _infoBtn.Clicked += OnInfoBtnClicked;
    }

    #endregion

    #region CloseBtn events helper methods
    public void CloseBtn_click_sound_play()
    {
      Log.Info("Sending event CloseBtn click_sound_play");
      // Queues SendEvent through ContextMarshaller.MarshalAsync with this Game; _closeBtn is read
      // inside the lambda when it executes.
      ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    /// <summary>
    /// marshal true routes through ContextMarshaller.Marshal; marshal false calls SendEvent
    /// immediately on the caller's thread and skips the log.
    /// </summary>
    public void CloseBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play");
        ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    }
    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");
      ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }
    public void CloseBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");
        ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
    /// <summary>
    /// Sends the hide string to the close button's state machine, following the same queued and
    /// direct pattern.
    /// </summary>
    public void CloseBtn_hide()
    {
      Log.Info("Sending event CloseBtn hide");
      ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    public void CloseBtn_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn hide");
        ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    }
    /// <summary>
    /// Sends the up string, with the same pair of queued and direct forms.
    /// </summary>
    public void CloseBtn_up()
    {
      Log.Info("Sending event CloseBtn up");
      ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }
    public void CloseBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn up");
        ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    }
    #endregion

    #region boosterCountController events helper methods
    /// <summary>
    /// The group's event strings carry its own name as a prefix, here boosterCountController_hide.
    /// </summary>
    public void boosterCountController_boosterCountController_hide()
    {
      Log.Info("Sending event boosterCountController boosterCountController_hide");
      ContextMarshaller.MarshalAsync(Game, ()=> _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_hide")));
    }
    public void boosterCountController_boosterCountController_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event boosterCountController boosterCountController_hide");
        ContextMarshaller.Marshal(Game, ()=> _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_hide")));
      }
      else
        _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_hide"));
    }
    public void boosterCountController_boosterCountController_default()
    {
      Log.Info("Sending event boosterCountController boosterCountController_default");
      ContextMarshaller.MarshalAsync(Game, ()=> _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_default")));
    }
    /// <summary>
    /// marshal false bypasses both ContextMarshaller and logging.
    /// </summary>
    public void boosterCountController_boosterCountController_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event boosterCountController boosterCountController_default");
        ContextMarshaller.Marshal(Game, ()=> _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_default")));
      }
      else
        _boosterCountController.StateMachine.SendEvent(new ParamEvent<string>("boosterCountController_default"));
    }
    #endregion

    #region Event Handlers
    /// <summary>OnCloseBtnClicked is invoked when source button is clicked</summary>
    protected virtual void OnCloseBtnClicked()
    {
      // The event fires only if someone subscribed; an override that omits the base call
      // suppresses CloseBtnClicked entirely.
      Log.Info("CloseBtnClicked");

      if (CloseBtnClicked != null)
      {
        CloseBtnClicked();
      }
    }

    /// <summary>OnOkBtnClicked is invoked when source button is clicked</summary>
    protected virtual void OnOkBtnClicked()
    {
      Log.Info("OkBtnClicked");

      if (OkBtnClicked != null)
      {
        OkBtnClicked();
      }
    }

    /// <summary>OnInfoBtnClicked is invoked when source button is clicked</summary>
    protected virtual void OnInfoBtnClicked()
    {
      Log.Info("InfoBtnClicked");

      // A click with no InfoBtnClicked subscriber ends after the log line.
      if (InfoBtnClicked != null)
      {
        InfoBtnClicked();
      }
    }
    #endregion

    /// <summary>
    /// Each unsubscription is guarded against a null field, so only buttons that were found are
    /// touched.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");

      if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
      if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
      if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

      // The base node is disposed only after the handlers are detached.
      base.Dispose(disposing);
    }
  }
}
