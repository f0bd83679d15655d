/*
 * Turns a loaded layout node into a popup view by adding it as the only child, taking its bounds,
 * and resolving seven named nodes that the properties then return. The first node not found stops
 * construction with ViewVerificationException. A click on InfoBtn is logged and passed on through
 * InfoBtnClicked until Dispose detaches the handler.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
  public class _share_of_coinsViewBase : Node
  {
    protected Node _root;
    protected ButtonNode _infoBtn;
    protected BitmapTextNode _rewardText;
    protected BitmapTextNode _percentText;
    protected Node _challengeGoalStates;
    protected TtfTextNode _challengeGoal;
    protected BitmapTextNode _timerText;
    protected ProgressBarNode _challengeProgress;

    public ButtonNode InfoBtn
    {
      get
      {
        return _infoBtn;
      }
    }

    public BitmapTextNode RewardText
    {
      get
      {
        return _rewardText;
      }
    }

    public BitmapTextNode PercentText
    {
      get
      {
        return _percentText;
      }
    }

    public Node ChallengeGoalStates
    {
      get
      {
        return _challengeGoalStates;
      }
    }

    public TtfTextNode ChallengeGoal
    {
      get
      {
        return _challengeGoal;
      }
    }

    public BitmapTextNode TimerText
    {
      get
      {
        return _timerText;
      }
    }

    public ProgressBarNode ChallengeProgress
    {
      get
      {
        return _challengeProgress;
      }
    }

    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("_share_of_coinsViewBase");

    public event Action InfoBtnClicked;

    /// <summary>
    /// Passing null fails at root.Game in the base call, with NullReferenceException. Because
    /// AddChild runs before lookup, a failed lookup still leaves the root attached.
    /// </summary>
    public _share_of_coinsViewBase(Node root)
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

    /// <summary>
    /// Lookups are checked in sequence, and the exception names the first missing node.
    /// ChallengeGoal is searched from ChallengeGoalStates, not from the root.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;
      _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null)
      {
        throw new ViewVerificationException("Can not find field _infoBtn");
      }
      _rewardText = _root.BfSearch<BitmapTextNode>("RewardText");
      if (_rewardText == null)
      {
        throw new ViewVerificationException("Can not find field _rewardText");
      }
      _percentText = _root.BfSearch<BitmapTextNode>("PercentText");
      if (_percentText == null)
      {
        throw new ViewVerificationException("Can not find field _percentText");
      }
      _challengeGoalStates = _root.BfSearch<Node>("ChallengeGoalStates");
      if (_challengeGoalStates == null)
      {
        throw new ViewVerificationException("Can not find field _challengeGoalStates");
      }
      _challengeGoal = _challengeGoalStates.BfSearch<TtfTextNode>("ChallengeGoal");
      if (_challengeGoal == null)
      {
        throw new ViewVerificationException("Can not find field _challengeGoal");
      }
      _timerText = _root.BfSearch<BitmapTextNode>("TimerText");
      if (_timerText == null)
      {
        throw new ViewVerificationException("Can not find field _timerText");
      }
      _challengeProgress = _root.BfSearch<ProgressBarNode>("ChallengeProgress");
      if (_challengeProgress == null)
      {
        throw new ViewVerificationException("Can not find field _challengeProgress");
      }
      _infoBtn.Clicked += OnInfoBtnClicked;
    }

    /// <summary>
    /// With no InfoBtnClicked subscribers the click is only logged; an override that skips base
    /// suppresses the event.
    /// </summary>
    protected virtual void OnInfoBtnClicked()
    {
      Log.Info("InfoBtnClicked");
      if (InfoBtnClicked != null)
      {
        InfoBtnClicked();
      }
    }

    /// <summary>
    /// Detaching first keeps the button from calling back into this view once disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      if (_infoBtn != null)
      {
        _infoBtn.Clicked -= OnInfoBtnClicked;
      }
      base.Dispose(disposing);
    }
  }
}
