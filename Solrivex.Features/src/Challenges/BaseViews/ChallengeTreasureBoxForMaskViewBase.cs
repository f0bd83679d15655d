/*
 * Wraps a loaded scene subtree that holds a single treasure-box button. The constructor adopts the
 * root and finds TreasureBoxBtn, throwing ViewVerificationException if it is missing. Clicks are
 * forwarded through OnTreasureBoxBtnClicked to the public TreasureBoxBtnClicked event. Paired
 * helpers send the anim, up, click_sound_play and click_sound_default strings to the button's
 * state machine, queued through ContextMarshaller or, in the _Sync form with marshal false, sent
 * directly. Dispose removes the click handler before the base node is disposed.
 */
#pragma warning disable 1591

using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;

namespace Solrivex.Features.Challenges.BaseViews
{
  public class ChallengeTreasureBoxForMaskViewBase : Node
  {
    /// <summary>
    /// One static logger is used by all instances; Trace marks lifecycle steps and Info marks
    /// clicks and sent events.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChallengeTreasureBoxForMaskViewBase");

    protected Node _root;
    /// <summary>
    /// The field is set only in InitializeComponent and is non-null after a successful constructor.
    /// </summary>
    protected ButtonNode _treasureBoxBtn;

    public Node SceneRoot { get { return _root; } }
    public ButtonNode TreasureBoxBtn { get { return _treasureBoxBtn; } }

    #region TreasureBoxBtnClicked event
    public event Action TreasureBoxBtnClicked;
    #endregion

    #region Constructor
    /// <summary>
    /// root must be non-null, since the base call reads its Game and ContentManager; it is added as
    /// a child before the button lookup.
    /// </summary>
    public ChallengeTreasureBoxForMaskViewBase(Node root)
      : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");

      // The wrapper adopts the root's bounds, so both share one rectangle.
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
    /// If BfSearch finds no ButtonNode named TreasureBoxBtn, construction throws and no Clicked
    /// handler is attached.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;

      _treasureBoxBtn = _root.BfSearch<ButtonNode>("TreasureBoxBtn");
      if (_treasureBoxBtn == null) throw new ViewVerificationException("Can not find field _treasureBoxBtn");


      _treasureBoxBtn.Clicked += OnTreasureBoxBtnClicked;
    }

    #endregion

    #region TreasureBoxBtn events helper methods
    public void TreasureBoxBtn_anim()
    {
      Log.Info("Sending event TreasureBoxBtn anim");
      // Queues SendEvent through ContextMarshaller.MarshalAsync; the lambda reads _treasureBoxBtn
      // when it runs.
      ContextMarshaller.MarshalAsync(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("anim")));
    }
    /// <summary>
    /// marshal true uses ContextMarshaller.Marshal; marshal false sends the event directly on the
    /// calling thread and writes no log line.
    /// </summary>
    public void TreasureBoxBtn_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event TreasureBoxBtn anim");
        ContextMarshaller.Marshal(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("anim")));
      }
      else
        _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("anim"));
    }
    public void TreasureBoxBtn_up()
    {
      Log.Info("Sending event TreasureBoxBtn up");
      ContextMarshaller.MarshalAsync(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }
    public void TreasureBoxBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event TreasureBoxBtn up");
        ContextMarshaller.Marshal(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
        _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    }
    public void TreasureBoxBtn_click_sound_play()
    {
      Log.Info("Sending event TreasureBoxBtn click_sound_play");
      ContextMarshaller.MarshalAsync(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    }
    public void TreasureBoxBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event TreasureBoxBtn click_sound_play");
        ContextMarshaller.Marshal(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
      }
      else
        _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    }
    public void TreasureBoxBtn_click_sound_default()
    {
      Log.Info("Sending event TreasureBoxBtn click_sound_default");
      ContextMarshaller.MarshalAsync(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    }
    public void TreasureBoxBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event TreasureBoxBtn click_sound_default");
        ContextMarshaller.Marshal(Game, ()=> _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
      }
      else
        _treasureBoxBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
    #endregion

    #region Event Handlers
    /// <summary>OnTreasureBoxBtnClicked is invoked when source button is clicked</summary>
    protected virtual void OnTreasureBoxBtnClicked()
    {
      // When nothing is subscribed, the click only produces this log line; an override that skips
      // this method stops the event.
      Log.Info("TreasureBoxBtnClicked");

      if (TreasureBoxBtnClicked != null)
      {
        TreasureBoxBtnClicked();
      }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");

      // The null check skips the unsubscription when the button field was never assigned.
      if (_treasureBoxBtn != null) _treasureBoxBtn.Clicked -= OnTreasureBoxBtnClicked;

      base.Dispose(disposing);
    }
  }
}
