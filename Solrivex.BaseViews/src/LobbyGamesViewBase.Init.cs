/*
 * Wraps an already loaded scene tree as the lobby games view. The constructor takes the game and
 * content manager from the given root, copies its bounds, adds the root as a child and then passes
 * it to InitializeComponent. Protected fields hold typed references to nodes of that tree:
 * buttons, bitmap text, a progress bar and plain nodes. Read-only properties expose those
 * references, and parameterless Action events are declared for the view's buttons. The initialize
 * and deinitialize overrides only trace and defer to the base Node, so the class is declared
 * partial and other members can be added alongside it.
 */
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
  public partial class LobbyGamesViewBase : Node
  {
    /// <summary>
    /// References into the wrapped scene tree, typed by the kind of node each is used as. The
    /// constructor body does not assign them itself. A property below therefore returns null for
    /// any field that has not been set, and callers should not assume every reference is present.
    /// </summary>
    protected Node _root;
    protected Node _topPanelContainer;
    protected Node _highRollerRoomUnlockedTooltip;
    protected BitmapTextNode _tooltipLevelText;
    protected Node _tooltipContent;
    protected BitmapTextNode _minBalanceTxt;
    protected Node _bonusPopup;
    protected ButtonNode _closePopupBtn;
    protected ButtonNode _collcetBtn;
    protected ButtonNode _playBtn;
    protected BitmapTextNode _rewardMultiplierText;
    protected BitmapTextNode _bonusPopupBonusCoinsText;
    protected Node _touchBG;
    protected Node _coinAnim;
    protected Node _inboxContainer;
    protected ButtonNode _termsBtn;
    protected ButtonNode _privacyBtn;
    protected Node _treasureBoxPlaceLobby0;
    protected Node _special_event_ribbon;
    protected Node _early_access_ribbon;
    protected ButtonNode _highRollerRoomBtn;
    protected BitmapTextNode _highRollerRoomBtnLevelLockText;
    protected ButtonNode _contestsBtn;
    protected BitmapTextNode _contestsBtnLevelLockText;
    protected Node _lockTooltipController;
    protected Node _lock;
    protected BitmapTextNode _levelText;
    protected BitmapTextNode _levelTxt;
    protected ButtonNode _gWheelsBtn;
    protected Node _gwheelsTooltipController;
    protected Node _notification;
    protected BitmapTextNode _numberNotifications;
    protected BitmapTextNode _gWheelsBtnLevelLockText;
    protected Node _profileVipStates;
    protected ButtonNode _profileBtn;
    protected Node _avatarTooltipController;
    protected Node _tierStates;
    protected BitmapTextNode _secondsText;
    protected BitmapTextNode _minutesText;
    protected BitmapTextNode _hoursText;
    protected Node _avatar;
    protected Node _avatarModes;
    protected Node _icon;
    protected ButtonNode _timeBonusBtn;
    protected BitmapTextNode _timeBonusBtnBonusCoinsText;
    protected BitmapTextNode _bonusMsgText;
    protected ProgressBarNode _countdownProgress;
    protected Node _labelStates;
    protected Node _timerStates;
    protected BitmapTextNode _hours;
    protected Node _pageIndicatorPlace;
    protected Node _indicatorHolderLeft_1;
    protected Node _indicatorHolderLeft_0;
    protected Node _indicatorHolderRight_1;
    protected Node _indicatorHolderRight_0;
    protected ButtonNode _scrollingRightBtn;
    protected ButtonNode _scrollingLeftBtn;
    protected Node _gamesScrollingArea;
    protected Node _intercomHolder;
    protected Node _touch2;
    protected Node _touch1;
    protected Node _bgController;
    protected ButtonNode _challengesBtn;
    protected BitmapTextNode _challengeMultiplier;
    protected Node _challenge_tip;
    protected Node _tipchallenge;
    protected BitmapTextNode _numberChallenge;
    protected Node _tipgifts;
    protected BitmapTextNode _numberGifts;

    /// <summary>
    /// Getters only, with no setters, so outside code can read these nodes but cannot rebind them.
    /// SceneRoot is the one property whose name differs from its field; the rest mirror their field
    /// names, typos and underscores included.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    public Node TopPanelContainer { get { return _topPanelContainer; } }
    public Node HighRollerRoomUnlockedTooltip { get { return _highRollerRoomUnlockedTooltip; } }
    public BitmapTextNode TooltipLevelText { get { return _tooltipLevelText; } }
    public Node TooltipContent { get { return _tooltipContent; } }
    public BitmapTextNode MinBalanceTxt { get { return _minBalanceTxt; } }
    public Node BonusPopup { get { return _bonusPopup; } }
    public ButtonNode ClosePopupBtn { get { return _closePopupBtn; } }
    public ButtonNode CollcetBtn { get { return _collcetBtn; } }
    public ButtonNode PlayBtn { get { return _playBtn; } }
    public BitmapTextNode RewardMultiplierText { get { return _rewardMultiplierText; } }
    public BitmapTextNode BonusPopupBonusCoinsText { get { return _bonusPopupBonusCoinsText; } }
    public Node TouchBG { get { return _touchBG; } }
    public Node CoinAnim { get { return _coinAnim; } }
    public Node InboxContainer { get { return _inboxContainer; } }
    public ButtonNode TermsBtn { get { return _termsBtn; } }
    public ButtonNode PrivacyBtn { get { return _privacyBtn; } }

    /// <summary>
    /// This second run of getters follows the same pattern, and its order matches the field list
    /// above line for line. A new node therefore needs both a protected field and a matching getter
    /// placed at the same point in each list.
    /// </summary>
    public Node TreasureBoxPlaceLobby0 { get { return _treasureBoxPlaceLobby0; } }
    public Node Special_event_ribbon { get { return _special_event_ribbon; } }
    public Node Early_access_ribbon { get { return _early_access_ribbon; } }
    public ButtonNode HighRollerRoomBtn { get { return _highRollerRoomBtn; } }
    public BitmapTextNode HighRollerRoomBtnLevelLockText { get { return _highRollerRoomBtnLevelLockText; } }
    public ButtonNode ContestsBtn { get { return _contestsBtn; } }
    public BitmapTextNode ContestsBtnLevelLockText { get { return _contestsBtnLevelLockText; } }
    public Node LockTooltipController { get { return _lockTooltipController; } }
    public Node Lock { get { return _lock; } }
    public BitmapTextNode LevelText { get { return _levelText; } }
    public BitmapTextNode LevelTxt { get { return _levelTxt; } }
    public ButtonNode GWheelsBtn { get { return _gWheelsBtn; } }
    public Node GwheelsTooltipController { get { return _gwheelsTooltipController; } }
    public Node Notification { get { return _notification; } }
    public BitmapTextNode NumberNotifications { get { return _numberNotifications; } }
    public BitmapTextNode GWheelsBtnLevelLockText { get { return _gWheelsBtnLevelLockText; } }
    public Node ProfileVipStates { get { return _profileVipStates; } }
    public ButtonNode ProfileBtn { get { return _profileBtn; } }
    public Node AvatarTooltipController { get { return _avatarTooltipController; } }
    public Node TierStates { get { return _tierStates; } }
    public BitmapTextNode SecondsText { get { return _secondsText; } }
    public BitmapTextNode MinutesText { get { return _minutesText; } }
    public BitmapTextNode HoursText { get { return _hoursText; } }
    public Node Avatar { get { return _avatar; } }
    public Node AvatarModes { get { return _avatarModes; } }
    public Node Icon { get { return _icon; } }
    public ButtonNode TimeBonusBtn { get { return _timeBonusBtn; } }
    public BitmapTextNode TimeBonusBtnBonusCoinsText { get { return _timeBonusBtnBonusCoinsText; } }
    public BitmapTextNode BonusMsgText { get { return _bonusMsgText; } }
    public ProgressBarNode CountdownProgress { get { return _countdownProgress; } }
    public Node LabelStates { get { return _labelStates; } }
    public Node TimerStates { get { return _timerStates; } }
    public BitmapTextNode Hours { get { return _hours; } }
    public Node PageIndicatorPlace { get { return _pageIndicatorPlace; } }
    public Node IndicatorHolderLeft_1 { get { return _indicatorHolderLeft_1; } }
    public Node IndicatorHolderLeft_0 { get { return _indicatorHolderLeft_0; } }
    public Node IndicatorHolderRight_1 { get { return _indicatorHolderRight_1; } }
    public Node IndicatorHolderRight_0 { get { return _indicatorHolderRight_0; } }
    public ButtonNode ScrollingRightBtn { get { return _scrollingRightBtn; } }
    public ButtonNode ScrollingLeftBtn { get { return _scrollingLeftBtn; } }
    public Node GamesScrollingArea { get { return _gamesScrollingArea; } }
    public Node IntercomHolder { get { return _intercomHolder; } }
    public Node Touch2 { get { return _touch2; } }
    public Node Touch1 { get { return _touch1; } }
    public Node BgController { get { return _bgController; } }
    public ButtonNode ChallengesBtn { get { return _challengesBtn; } }
    public BitmapTextNode ChallengeMultiplier { get { return _challengeMultiplier; } }
    public Node Challenge_tip { get { return _challenge_tip; } }
    public Node Tipchallenge { get { return _tipchallenge; } }
    public BitmapTextNode NumberChallenge { get { return _numberChallenge; } }
    public Node Tipgifts { get { return _tipgifts; } }
    public BitmapTextNode NumberGifts { get { return _numberGifts; } }

    // buttons click events
    public event Action ClosePopupBtnClicked;
    /// <summary>
    /// Each event is a field-like Action with no arguments. It stays null until some handler
    /// subscribes with +=, so any code raising it must check for null or call ?.Invoke().
    /// </summary>
    public event Action CollcetBtnClicked;
    public event Action PlayBtnClicked;
    public event Action TermsBtnClicked;
    public event Action PrivacyBtnClicked;
    public event Action HighRollerRoomBtnClicked;
    public event Action ContestsBtnClicked;
    public event Action GWheelsBtnClicked;
    public event Action ProfileBtnClicked;
    public event Action TimeBonusBtnClicked;
    public event Action ScrollingRightBtnClicked;
    public event Action ScrollingLeftBtnClicked;
    public event Action ChallengesBtnClicked;

    /// <summary>
    /// Evaluating the base-call arguments reads root.Game and root.ContentManager before the body
    /// runs. A null root therefore throws before anything is logged or added, and the view shares
    /// the root's game and content manager rather than taking its own.
    /// </summary>
    public LobbyGamesViewBase(Node root)
          : base(root.Game, root.ContentManager)
    {
      Log.Trace("Constructor");
      // The view copies the root's bounds before adopting it, so the wrapper reports the same
      // rectangle as the tree it contains.
      BoundingRect = root.BoundingRect;
      // The root becomes a child before InitializeComponent runs, so that call already sees the
      // root attached under this view.
      AddChild(root);
      // The root is passed in explicitly, so InitializeComponent can start from the tree it was
      // given rather than from the view's own child list.
      InitializeComponent(root);
    }

    /// <summary>
    /// The override adds only a trace line. Calling base.OnInitialize keeps whatever the Node base
    /// class does on initialization. A subclass that overrides this again should also call base to
    /// keep both the trace and that behaviour.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    protected override void OnDeinitialize()
    {
      // The trace is written before base.OnDeinitialize runs, so it records entry into teardown
      // even if the base call fails.
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
  }
}
