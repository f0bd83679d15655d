/*
 * Wraps a scene node tree for the top panel in a Node subclass that other views can build on. The
 * constructor takes the tree's root node, gives this node the same Game and ContentManager, copies
 * the root's bounding rectangle, adds the root as a child and then passes it to
 * InitializeComponent. The class declares an Action event named after each ButtonNode field,
 * protected fields for buttons, text labels, progress bars and plain nodes, and read-only
 * properties that return those fields. Both lifecycle overrides write a trace line and then defer
 * to the base Node behaviour.
 */
using System;
using System.Diagnostics;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using static Pulse.Scene.ButtonNode;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Node
    {
        /// <summary>
        /// Handlers receive no arguments, so one handler attached to several of these events cannot
        /// tell which button fired. Attach a separate handler to each event when the source
        /// matters.
        /// </summary>
        public event Action fakeBtnClicked;
        public event Action PiggyBankBtnClicked;
        public event Action TutorialBtnClicked;
        public event Action BuyPiggyBtnClicked;
        public event Action CloseBtnClicked;
        public event Action backHHRBtnClicked;
        public event Action OfferBtnClicked;
        public event Action InviteModeBtnClicked;
        public event Action FullScreenModeBtnClicked;
        public event Action balanceBtnClicked;
        public event Action InboxBtnClicked;
        public event Action BackBtnClicked;
        public event Action BuyBtnClicked;
        public event Action MenuBtnClicked;
        public event Action ProgressBarBtnClicked;
        public event Action XPBoostBtnClicked;
        public event Action shareBtnClicked;

        /// <summary>
        /// The fields are protected so subclasses can read and reassign the scene nodes directly.
        /// Outside code reaches them only through the getter properties below. The specific field
        /// types (ButtonNode, BitmapTextNode, ProgressBarNode) let callers use those node kinds
        /// without casting.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _fakeBtn;
        protected Node _treasureBoxPlaceTop0;
        protected Node _topPanelMode;
        protected Node _dealTextStates;
        protected Node _mergeFix;
        protected BitmapTextNode _dealLbl;
        protected BitmapTextNode _timerText;
        protected ButtonNode _piggyBankBtn;
        protected Node _piggyHolder;
        protected BitmapTextNode _piggyBankBalance;
        protected ButtonNode _tutorialBtn;
        protected ButtonNode _buyPiggyBtn;
        protected ButtonNode _closeBtn;
        protected Node _piggyBankTouch;
        protected BitmapTextNode _piggyTooltipMultiplierTxt;
        protected BitmapTextNode _levelLockText;
        protected ProgressBarNode _piggyProgress;
        protected BitmapTextNode _moreCoinsText;
        protected Node _levelUpChallengeHolder;
        protected ButtonNode _backHHRBtn;
        protected Node _xpBoostTimerController;
        protected BitmapTextNode _xpBoosterTimerTxt;
        protected ButtonNode _offerBtn;
        protected Node _btnLeftSwitcher;
        protected ButtonNode _inviteModeBtn;
        protected ButtonNode _fullScreenModeBtn;
        protected ButtonNode _balanceBtn;
        protected Node _levelUpPanel;
        protected ButtonNode _inboxBtn;
        protected Node _inboxContentHolder;
        protected Node _inboxTooltip;
        protected Node _notification;
        protected BitmapTextNode _numberNotifications;
        protected ButtonNode _backBtn;
        protected ButtonNode _buyBtn;
        protected Node _btnTxtStates;
        protected ButtonNode _menuBtn;
        protected ButtonNode _progressBarBtn;
        protected Node _levelStructureController;
        protected Node _levelStructure;
        protected BitmapTextNode _skill;
        protected BitmapTextNode _levelPercent;
        protected BitmapTextNode _coins;
        protected Node _star;
        protected Node _xpTooltipHolder;
        protected Node _xpBlastTooltip;
        protected Node _xpBadge;
        protected BitmapTextNode _numberXpBoosters;
        protected ButtonNode _xPBoostBtn;
        protected Node _progressColor;
        protected ProgressBarNode _progressBar;
        protected Node _progressBarlight;
        protected ProgressBarNode _progressBarBooster;
        protected Node _progressBarBoosterlight;
        protected Node _cointop;
        protected Node _xpBarBgController;
        protected Node _info;
        protected BitmapTextNode _xpToLevelText;
        protected BitmapTextNode _loyaltyPoints;
        protected BitmapTextNode _levelupBonus;
        protected Node _touch;
        protected Node _levelUpInfoStates;
        protected Node _coinsHolder;
        protected Node _shineAnim;
        protected BitmapTextNode _levelInfoText;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _winCoinsText;
        protected ButtonNode _shareBtn;
        protected Node _tooltipBtnStates;

        /// <summary>
        /// Each property is an expression-bodied getter that reads its field on every call. A read
        /// made before the field is assigned returns null. A later reassignment by a subclass shows
        /// up on the next read. SceneRoot is the public name for _root.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode FakeBtn => _fakeBtn;
        public Node TreasureBoxPlaceTop0 => _treasureBoxPlaceTop0;
        public Node TopPanelMode => _topPanelMode;
        public Node DealTextStates => _dealTextStates;
        public Node MergeFix => _mergeFix;
        public BitmapTextNode DealLbl => _dealLbl;
        public BitmapTextNode TimerText => _timerText;
        public ButtonNode PiggyBankBtn => _piggyBankBtn;
        public Node PiggyHolder => _piggyHolder;
        public BitmapTextNode PiggyBankBalance => _piggyBankBalance;
        public ButtonNode TutorialBtn => _tutorialBtn;
        public ButtonNode BuyPiggyBtn => _buyPiggyBtn;
        public ButtonNode CloseBtn => _closeBtn;
        public Node PiggyBankTouch => _piggyBankTouch;
        public BitmapTextNode PiggyTooltipMultiplierTxt => _piggyTooltipMultiplierTxt;
        public BitmapTextNode LevelLockText => _levelLockText;
        public ProgressBarNode PiggyProgress => _piggyProgress;
        public BitmapTextNode MoreCoinsText => _moreCoinsText;
        public Node LevelUpChallengeHolder => _levelUpChallengeHolder;
        public ButtonNode BackHHRBtn => _backHHRBtn;
        public Node XpBoostTimerController => _xpBoostTimerController;
        public BitmapTextNode XpBoosterTimerTxt => _xpBoosterTimerTxt;
        public ButtonNode OfferBtn => _offerBtn;
        public Node BtnLeftSwitcher => _btnLeftSwitcher;
        public ButtonNode InviteModeBtn => _inviteModeBtn;
        public ButtonNode FullScreenModeBtn => _fullScreenModeBtn;
        public ButtonNode BalanceBtn => _balanceBtn;
        public Node LevelUpPanel => _levelUpPanel;
        public ButtonNode InboxBtn => _inboxBtn;
        public Node InboxContentHolder => _inboxContentHolder;
        public Node InboxTooltip => _inboxTooltip;
        public Node Notification => _notification;
        public BitmapTextNode NumberNotifications => _numberNotifications;
        public ButtonNode BackBtn => _backBtn;
        public ButtonNode BuyBtn => _buyBtn;
        public Node BtnTxtStates => _btnTxtStates;
        public ButtonNode MenuBtn => _menuBtn;
        public ButtonNode ProgressBarBtn => _progressBarBtn;
        public Node LevelStructureController => _levelStructureController;
        public Node LevelStructure => _levelStructure;
        public BitmapTextNode Skill => _skill;
        public BitmapTextNode LevelPercent => _levelPercent;
        public BitmapTextNode Coins => _coins;
        public Node Star => _star;
        public Node XpTooltipHolder => _xpTooltipHolder;
        public Node XpBlastTooltip => _xpBlastTooltip;
        public Node XpBadge => _xpBadge;
        public BitmapTextNode NumberXpBoosters => _numberXpBoosters;
        public ButtonNode XPBoostBtn => _xPBoostBtn;
        public Node ProgressColor => _progressColor;
        public ProgressBarNode ProgressBar => _progressBar;
        public Node ProgressBarlight => _progressBarlight;
        public ProgressBarNode ProgressBarBooster => _progressBarBooster;
        public Node ProgressBarBoosterlight => _progressBarBoosterlight;
        public Node Cointop => _cointop;
        public Node XpBarBgController => _xpBarBgController;
        public Node Info => _info;
        public BitmapTextNode XpToLevelText => _xpToLevelText;
        public BitmapTextNode LoyaltyPoints => _loyaltyPoints;
        public BitmapTextNode LevelupBonus => _levelupBonus;
        public Node Touch => _touch;
        public Node LevelUpInfoStates => _levelUpInfoStates;
        public Node CoinsHolder => _coinsHolder;
        public Node ShineAnim => _shineAnim;
        public BitmapTextNode LevelInfoText => _levelInfoText;
        public BitmapTextNode LoyaltyPointsText => _loyaltyPointsText;
        public BitmapTextNode WinCoinsText => _winCoinsText;
        public ButtonNode ShareBtn => _shareBtn;
        public Node TooltipBtnStates => _tooltipBtnStates;


        /// <summary>
        /// The logger is static, so it is created once for the type and shared by every instance.
        /// GetLogger&lt;T&gt; names it after this class, so its trace lines can be told apart from
        /// other views' output.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PanelsTopTopViewBase>();

        /// <summary>
        /// The base constructor call reads root.Game and root.ContentManager before the body runs.
        /// A null root therefore throws NullReferenceException before anything is attached. Passing
        /// these values makes this wrapper share the game and content manager of the tree it hosts.
        /// </summary>
        public PanelsTopTopViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounding rectangle is set before the root is added, so the wrapper already
            // covers the same area as its content at the moment it becomes the root's parent.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // InitializeComponent runs last, so when it receives the root, the root is already a
            // child of this node and the bounds are already set. Moving this call above AddChild
            // would change that order.
            InitializeComponent(root);
        }
        /// <summary>
        /// The trace is written before base.OnInitialize, so the log shows the call even if base
        /// initialization throws. A subclass that overrides this method should still call base so
        /// the Node lifecycle keeps running.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// This mirrors OnInitialize: the trace line comes first, then the base Node
        /// deinitialization. Overrides in subclasses should call base here as well so
        /// deinitialization is not cut short.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
    }
}
