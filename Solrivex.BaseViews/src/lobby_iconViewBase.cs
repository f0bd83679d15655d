/*
 * Wraps a lobby icon's node tree: the constructor attaches the root, copies its bounds and
 * resolves the info and daily draw buttons and the timer and counter texts, throwing
 * ViewVerificationException if any is missing. Button clicks go through overridable handlers that
 * log and then invoke private delegates, and Dispose unhooks those handlers.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
  public class lobby_iconViewBase : Node {

    protected Node _root;
    protected ButtonNode _infoBtn;
    protected BitmapTextNode _timerText;
    protected BitmapTextNode _counterText;
    protected ButtonNode _dailyDrawBtn;

    public lobby_iconViewBase(Node root)
            : base(root.Game, root.ContentManager)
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

    private void InitializeComponent(Node root)
    {
      _root = root;
      _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
      _timerText = _root.BfSearch<BitmapTextNode>("TimerText");
      if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
      _counterText = _root.BfSearch<BitmapTextNode>("CounterText");
      if (_counterText == null) throw new ViewVerificationException("Can not find field _counterText");
      _dailyDrawBtn = _root.BfSearch<ButtonNode>("DailyDrawBtn");
      if (_dailyDrawBtn == null) throw new ViewVerificationException("Can not find field _dailyDrawBtn");
      _infoBtn.Clicked += OnInfoBtnClicked;
      _dailyDrawBtn.Clicked += OnDailyDrawBtnClicked;
    }

    /// <summary>
    /// These are private delegates, not events, and the handlers invoke them only when they are
    /// non-null.
    /// </summary>
    private Action InfoBtnClicked;
    private Action DailyDrawBtnClicked;




    protected virtual void OnInfoBtnClicked()
    {
      Log.Info("InfoBtnClicked");
      InfoBtnClicked?.Invoke();
    }

    protected virtual void OnDailyDrawBtnClicked()
    {
      Log.Info("DailyDrawBtnClicked");
      DailyDrawBtnClicked?.Invoke();
    }

    protected override void Dispose(Boolean disposing)
    {
      Log.Trace("Dispose");
      // Each button is checked for null, since a failed lookup leaves the later fields unassigned.
      if (_infoBtn != null) {
        _infoBtn.Clicked -= OnInfoBtnClicked;
      }
      if (_dailyDrawBtn != null) {
        _dailyDrawBtn.Clicked -= OnDailyDrawBtnClicked;
      }
      base.Dispose(disposing);
    }
    private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("lobby_iconViewBase");
  }


}
