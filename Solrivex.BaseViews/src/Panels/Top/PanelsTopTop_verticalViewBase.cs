/*
 * Wraps an already built scene node tree in a top-panel view. The constructor takes the root's
 * Game and ContentManager for the base Node, copies the root's bounds, adds the root as a child
 * and then calls InitializeComponent with it. Protected fields hold typed references to buttons,
 * bitmap texts, progress bars, a checkbox and plain nodes. Get-only properties expose those fields
 * to callers, while derived classes can still assign them. Parameterless Action events give
 * callers a place to subscribe to button and checkbox clicks. The initialize and deinitialize
 * overrides only log a trace and then call the base Node.
 */
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTop_verticalViewBase : Node
    {
        /// <summary>
        /// Each property has only a getter that returns the field's current value on every read.
        /// Callers cannot reassign it, but they see any later change a derived class makes to the
        /// field. A field that is still unassigned reads back as null.
        /// </summary>
        public ScreenAlignmentNode SceneRoot { get => _root; }
        public Node Modes { get => _modes; }
        public ButtonNode FakeBtn { get => _fakeBtn; }
        public Node Info { get => _info; }
        public BitmapTextNode XpToLevelText { get => _xpToLevelText; }
        public BitmapTextNode LoyaltyPoints { get => _loyaltyPoints; }
        public BitmapTextNode LevelupBonus { get => _levelupBonus; }
        public Node Touch { get => _touch; }
        public Node TopPanelMode { get => _topPanelMode; }
        public ButtonNode PiggyBankBtn { get => _piggyBankBtn; }
        public BitmapTextNode PiggyBankBalance { get => _piggyBankBalance; }
        public ButtonNode TutorialBtn { get => _tutorialBtn; }
        public ButtonNode BuyPiggyBtn { get => _buyPiggyBtn; }
        public ButtonNode CloseBtn { get => _closeBtn; }
        public Node PiggyBankTouch { get => _piggyBankTouch; }
        public BitmapTextNode PiggyTooltipMultiplierTxt { get => _piggyTooltipMultiplierTxt; }
        public ProgressBarNode PiggyProgress { get => _piggyProgress; }
        public BitmapTextNode MoreCoinsText { get => _moreCoinsText; }
        public Node LevelUpChallengeHolder { get => _levelUpChallengeHolder; }
        public Node Star { get => _star; }
        public Node XpBlastTooltip { get => _xpBlastTooltip; }
        public Node XpBadge { get => _xpBadge; }
        public BitmapTextNode NumberXpBoosters { get => _numberXpBoosters; }
        public ButtonNode XPBoostBtn { get => _xPBoostBtn; }
        public ButtonNode PanelBtn { get => _panelBtn; }
        public Node PanelBtnNotification { get => _panelBtnNotification; }
        public BitmapTextNode PanelBtnNotificationNumberNotifications { get => _panelBtnNotificationNumberNotifications; }
        public Node LevelUpPanel { get => _levelUpPanel;}
        public ButtonNode OfferBtn { get => _offerBtn; }
        public BitmapTextNode TimerText { get => _timerText; }
        public Node MenuPanel { get => _menuPanel; }
        public Node InboxTooltip { get => _inboxTooltip; }
        public Node InboxContentHolder { get => _inboxContentHolder; }
        public ButtonNode PaytableBtn { get => _paytableBtn; }
        public ButtonNode MenuBtn { get => _menuBtn; }
        public ButtonNode InboxBtn { get => _inboxBtn; }
        public Node InboxBtnNotification { get => _inboxBtnNotification; }
        public BitmapTextNode InboxBtnNotificationNumberNotifications { get => _inboxBtnNotificationNumberNotifications; }
        public ButtonNode BackHHRBtn { get => _backHHRBtn; }
        public ButtonNode BuyBtn { get => _buyBtn; }
        public Node BtnTxtStates { get => _btnTxtStates; }
        public ButtonNode BackBtn { get => _backBtn; }
        public ButtonNode ProgressBarBtn { get => _progressBarBtn; }
        public Node BtnLeftSwitcher { get => _btnLeftSwitcher; }
        public ButtonNode InviteModeBtn { get => _inviteModeBtn; }
        public ButtonNode FullScreenModeBtn { get => _fullScreenModeBtn; }
        public ButtonNode BalanceBtn { get => _balanceBtn; }
        public Node LevelStructure { get => _levelStructure; }
        public BitmapTextNode Skill { get => _skill; }
        public BitmapTextNode LevelPercent { get => _levelPercent; }
        public BitmapTextNode Coins { get => _coins; }
        public Node ProgressColor { get => _progressColor; }
        public ProgressBarNode ProgressBar { get => _progressBar; }
        public Node ProgressBarlight { get => _progressBarlight; }
        public ProgressBarNode ProgressBarBooster { get => _progressBarBooster; }
        public Node ProgressBarBoosterlight { get => _progressBarBoosterlight; }
        public Node LevelUpInfoStates { get => _levelUpInfoStates; }
        public Node CoinsHolder { get => _coinsHolder; }
        public BitmapTextNode LevelToUnlockText { get => _levelToUnlockText; }
        public ButtonNode ShareBtn { get => _shareBtn; }
        public CheckBoxNode ShareCheckbox { get => _shareCheckbox; }
        public BitmapTextNode WinCoinsText { get => _winCoinsText; }
        public BitmapTextNode LoyaltyPointsText { get => _loyaltyPointsText; }
        public Node IconHolder { get => _iconHolder; }
        public Node Cointop { get => _cointop; }

        /// <summary>
        /// These protected fields have no initializers, so each stays null until something assigns
        /// it. Being protected lets derived view classes set or replace them, while outside code
        /// reads them only through the properties above. _root is typed as ScreenAlignmentNode,
        /// which is narrower than the constructor's Node parameter.
        /// </summary>
        protected ScreenAlignmentNode _root;
        protected Node _modes;
        protected ButtonNode _fakeBtn;
        protected Node _info;
        protected BitmapTextNode _xpToLevelText;
        protected BitmapTextNode _loyaltyPoints;
        protected BitmapTextNode _levelupBonus;
        protected Node _touch;
        protected Node _topPanelMode;
        protected ButtonNode _piggyBankBtn;
        protected BitmapTextNode _piggyBankBalance;
        protected ButtonNode _tutorialBtn;
        protected ButtonNode _buyPiggyBtn;
        protected ButtonNode _closeBtn;
        protected Node _piggyBankTouch;
        protected BitmapTextNode _piggyTooltipMultiplierTxt;
        protected ProgressBarNode _piggyProgress;
        protected BitmapTextNode _moreCoinsText;
        protected Node _levelUpChallengeHolder;
        protected Node _star;
        protected Node _xpBlastTooltip;
        protected Node _xpBadge;
        protected BitmapTextNode _numberXpBoosters;
        protected ButtonNode _xPBoostBtn;
        protected ButtonNode _panelBtn;
        protected Node _panelBtnNotification;
        protected BitmapTextNode _panelBtnNotificationNumberNotifications;
        protected Node _levelUpPanel;
        protected ButtonNode _offerBtn;
        protected BitmapTextNode _timerText;
        protected Node _menuPanel;
        protected Node _inboxTooltip;
        protected Node _inboxContentHolder;
        protected ButtonNode _paytableBtn;
        protected ButtonNode _menuBtn;
        protected ButtonNode _inboxBtn;
        protected Node _inboxBtnNotification;
        protected BitmapTextNode _inboxBtnNotificationNumberNotifications;
        protected ButtonNode _backHHRBtn;
        protected ButtonNode _buyBtn;
        protected Node _btnTxtStates;
        protected ButtonNode _backBtn;
        protected ButtonNode _progressBarBtn;
        protected Node _btnLeftSwitcher;
        protected ButtonNode _inviteModeBtn;
        protected ButtonNode _fullScreenModeBtn;
        protected ButtonNode _balanceBtn;
        protected Node _levelStructure;
        protected BitmapTextNode _skill;
        protected BitmapTextNode _levelPercent;
        protected BitmapTextNode _coins;
        protected Node _progressColor;
        protected ProgressBarNode _progressBar;
        protected Node _progressBarlight;
        protected ProgressBarNode _progressBarBooster;
        protected Node _progressBarBoosterlight;
        protected Node _levelUpInfoStates;
        protected Node _coinsHolder;
        protected BitmapTextNode _levelToUnlockText;
        protected ButtonNode _shareBtn;
        protected CheckBoxNode _shareCheckbox;
        protected BitmapTextNode _winCoinsText;
        protected BitmapTextNode _loyaltyPointsText;
        protected Node _iconHolder;
        protected Node _cointop;

        /// <summary>
        /// Each event is a plain Action, so handlers get no sender and no arguments. A handler
        /// shared across several buttons cannot tell which one fired. Capitalisation of the names
        /// is mixed (fakeBtnClicked, PiggyBankBtnClicked, shareCheckboxClicked), and subscribers
        /// must match each name exactly.
        /// </summary>
        public event Action fakeBtnClicked;
        public event Action PiggyBankBtnClicked;
        public event Action TutorialBtnClicked;
        public event Action BuyPiggyBtnClicked;
        public event Action CloseBtnClicked;
        public event Action XPBoostBtnClicked;
        public event Action panelBtnClicked;
        public event Action OfferBtnClicked;
        public event Action paytableBtnClicked;
        public event Action MenuBtnClicked;
        public event Action InboxBtnClicked;
        public event Action backHHRBtnClicked;
        public event Action BuyBtnClicked;
        public event Action BackBtnClicked;
        public event Action ProgressBarBtnClicked;
        public event Action InviteModeBtnClicked;
        public event Action FullScreenModeBtnClicked;
        public event Action balanceBtnClicked;
        public event Action shareBtnClicked;
        public event Action shareCheckboxClicked;

        /// <summary>
        /// root must not be null. The base initializer reads root.Game and root.ContentManager
        /// before the body runs, so a null root throws a NullReferenceException before any trace is
        /// logged. The base Node therefore shares its Game and ContentManager with the tree it
        /// wraps.
        /// </summary>
        public PanelsTopTop_verticalViewBase(Node root)
           : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The view takes the root's bounding rectangle at construction time, so the wrapper
            // reports the same area as the content it adopts.
            BoundingRect = root.BoundingRect;

            // Attaching root here makes it part of this view's hierarchy before
            // InitializeComponent runs. Moving this call after InitializeComponent would hand that
            // method a root that is not yet under this view.
            AddChild(root);

            // InitializeComponent runs last, once the base Node is built, the bounds are set and
            // root is attached. Whatever it does with root therefore sees the finished
            // parent–child link.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace before the base call. The base.OnInitialize call must stay, or Node's
        /// own initialization would be skipped for this view.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Logs a trace first and then hands off to the base teardown. Dropping base.OnDeinitialize
        /// would skip Node's own deinitialization for this view and the tree it holds.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

    }
}
