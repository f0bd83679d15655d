/*
 * Wraps a top-panel layout tree in a scene node, finds its named widgets, turns their clicks into
 * C# events and sends named string events to the state machines of chosen nodes. The constructor
 * adopts the given root as a child and then runs InitializeComponent. InitializeComponent finds
 * each widget by breadth-first search under its parent and throws ViewVerificationException on the
 * first missing one, so a fully built instance has every widget field set. Clicks go from each
 * widget's Clicked event into virtual On...Clicked handlers, which log and then raise a public
 * event or a private delegate. The sender methods work the other way: a caller asks for a state
 * change and the node's StateMachine receives a ParamEvent<string>, either through
 * ContextMarshaller or, for _Sync methods called with marshal false, directly. Dispose detaches
 * every click handler before the base class disposes.
 */
using System;

using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.BaseViews.Panels.Top
{
    /// <summary>
    /// Has no layout of its own: it depends on the node tree given to the constructor. Subclasses
    /// extend it by overriding the virtual click handlers.
    /// </summary>
    public class TopViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger shared by all instances. Constructor and lifecycle steps log at Trace level;
        /// clicks and sent events log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopViewBase");

        #region Widgets
        /// <summary>
        /// The node tree passed to the constructor. It becomes a child of this node, and the
        /// searches for the top-level groups TreasureBoxPlaceTop0, TopPanelMode, FeaturePanelStates
        /// and Info start from it.
        /// </summary>
        protected Node      _root;

        /// <summary>
        /// InitializeComponent finds each widget field below by a string literal and a node type.
        /// Renaming a field does not change which node it binds to, and some literals differ from
        /// the field name, such as the two fields bound to light.
        /// </summary>
        protected Node _treasureBoxPlaceTop0;
        /// <summary>
        /// Most widgets are searched under _topPanelMode, so it must be found before any of them.
        /// No sender method targets it directly.
        /// </summary>
        protected Node _topPanelMode;
        /// <summary>
        /// _offerBtn is a clickable button that raises OfferBtnClicked, and it is also the scope in
        /// which _timerText is searched.
        /// </summary>
        protected ButtonNode _offerBtn;
        protected BitmapTextNode _timerText;
        /// <summary>
        /// _piggyBankBtn scopes seven lookups: the tutorial, close and buy buttons, the balance
        /// text, the touch area, the progress bar and the more-coins text. Every PiggyBankBtn_
        /// sender targets it.
        /// </summary>
        protected ButtonNode _piggyBankBtn;
        /// <summary>
        /// _tutorialBtn, _closeBtn and _buyPiggyBtn sit inside the piggy bank button's subtree, but
        /// each has its own Clicked subscription and handler.
        /// </summary>
        protected ButtonNode _tutorialBtn;
        protected BitmapTextNode _piggyBankBalance;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyPiggyBtn;
        /// <summary>
        /// Found and checked like the others, but unlike the buttons it gets no Clicked
        /// subscription in this class.
        /// </summary>
        protected Node _piggyBankTouch;
        protected ProgressBarNode _piggyProgress;
        protected BitmapTextNode _moreCoinsText;
        /// <summary>
        /// _jackpot scopes seven lookups: the jackpot button, the minor, major and grand texts, the
        /// go-panel touch area, the boosted group and the go panel. The Jackpot_ events go to it.
        /// </summary>
        protected Node _jackpot;
        /// <summary>
        /// Clicks on _jackpotBtn go to OnJackpotBtnClicked, which forwards them to the private
        /// JackpotBtnClicked delegate rather than to a public event.
        /// </summary>
        protected ButtonNode _jackpotBtn;
        protected BitmapTextNode _minorText;
        protected BitmapTextNode _majorText;
        protected BitmapTextNode _grandText;
        protected Node _goPanelTouchArea;
        /// <summary>
        /// _jackpotBoosted is searched under _jackpot and in turn scopes _multiplierText. Its state
        /// machine receives show_multiplier and hide_multiplier.
        /// </summary>
        protected Node _jackpotBoosted;
        protected BitmapTextNode _multiplierText;
        /// <summary>
        /// _fake_go_panel scopes seven lookups, including the GoBtn whose clicks raise
        /// GoBtnClicked. No sender method targets this node itself.
        /// </summary>
        protected Node _fake_go_panel;
        protected Node _userAva;
        protected Node _fake_go_logo;
        protected ButtonNode _goBtn;
        /// <summary>
        /// Unlike most text widgets here, this is a TtfTextNode rather than a BitmapTextNode. It is
        /// exposed through the Name property.
        /// </summary>
        protected TtfTextNode _name;
        protected Node _machineIconHolder;
        /// <summary>
        /// _panelTouch and _touchPanel are separate lookups for the names panelTouch and touchPanel
        /// in the same subtree. Both must exist, or construction throws.
        /// </summary>
        protected Node _panelTouch;
        protected Node _touchPanel;
        /// <summary>
        /// The field keeps the lowercase layout name balanceBtn, and that casing carries through to
        /// the handler OnbalanceBtnClicked and the public balanceBtnClicked event.
        /// </summary>
        protected ButtonNode _balanceBtn;
        protected ButtonNode _inviteModeBtn;
        /// <summary>
        /// _buyBtn raises BuyBtnClicked when clicked, and its state machine also receives the
        /// BuyBtn_ events, all of which are sent asynchronously.
        /// </summary>
        protected ButtonNode _buyBtn;
        protected ButtonNode _backBtn;
        protected ButtonNode _menuBtn;
        /// <summary>
        /// Clicks on this button go only to the private ProgressBarBtnClicked delegate.
        /// </summary>
        protected ButtonNode _progressBarBtn;
        protected BitmapTextNode _levelPercent;
        protected BitmapTextNode _skill;
        protected BitmapTextNode _coins;
        /// <summary>
        /// No children are looked up under _levelUpPanel. It only receives levelup_panel_show and
        /// levelup_panel_hide, each through both an async sender and a _Sync sender.
        /// </summary>
        protected Node _levelUpPanel;
        /// <summary>
        /// _star must be found before _xPBoostBtn, which is searched inside it. The star_ senders
        /// target it.
        /// </summary>
        protected Node _star;
        protected ButtonNode _xPBoostBtn;
        /// <summary>
        /// _progressColor scopes both progress bars and receives booster_color and default_color.
        /// </summary>
        protected Node _progressColor;
        protected ProgressBarNode _progressBar;
        /// <summary>
        /// Both _progressBarlight and _progressBarBoosterlight bind to a node named light. They
        /// reach different nodes only because each search starts from a different progress bar.
        /// </summary>
        protected Node _progressBarlight;
        protected ProgressBarNode _progressBarBooster;
        protected Node _progressBarBoosterlight;
        protected Node _cointop;
        /// <summary>
        /// _levelUpInfoStates scopes six widgets, including the share button and the checkbox. It
        /// is the target of the LevelUpInfoStates_ senders, which have both an async and a _Sync
        /// form for each of its six events.
        /// </summary>
        protected Node _levelUpInfoStates;
        protected BitmapTextNode _winCoinsText;
        protected BitmapTextNode _levelToUnlockText;
        protected ButtonNode _shareBtn;
        protected BitmapTextNode _loyaltyPointsText;
        /// <summary>
        /// _shareCheckbox is a CheckBoxNode but is wired like the buttons, through its Clicked
        /// event. Its checked state is not read in this class.
        /// </summary>
        protected CheckBoxNode _shareCheckbox;
        protected Node _iconHolder;
        /// <summary>
        /// _featurePanelStates is searched from _root, not from _topPanelMode, and the whole
        /// challenge area is found under it.
        /// </summary>
        protected Node _featurePanelStates;
        /// <summary>
        /// _challengeProgressModes is the target of the ChallengeProgressModes_ senders. It is the
        /// parent of the collect and challenges buttons, the challenge panel states and the
        /// challenge progress bar.
        /// </summary>
        protected Node _challengeProgressModes;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// _challengePanelsStates scopes the description button and the two multiline texts, and it
        /// receives the description and goal events.
        /// </summary>
        protected Node _challengePanelsStates;
        protected ButtonNode _descriptionBtn;
        protected MultilineTtfTextNode _challengeDescription;
        protected MultilineTtfTextNode _challengeGoal;
        protected ButtonNode _challengesBtn;
        /// <summary>
        /// Besides being a progress bar, _challengeProgress scopes the multiplier states, the prize
        /// group and the slide button.
        /// </summary>
        protected ProgressBarNode _challengeProgress;
        protected Node _multiplierStates;
        protected BitmapTextNode _challengeMultiplierText;
        /// <summary>
        /// Within this class, _challengePrizeSTM serves only as the scope in which _challengePrize
        /// is found.
        /// </summary>
        protected Node _challengePrizeSTM;
        protected BitmapTextNode _challengePrize;
        protected ButtonNode _slideBtn;
        /// <summary>
        /// _info is searched from _root and scopes five text widgets and one touch node. It
        /// receives show_info and hide_info.
        /// </summary>
        protected Node _info;
        protected BitmapTextNode _xpToLevelText;
        protected BitmapTextNode _loyaltyPoints;
        protected BitmapTextNode _freeCoins;
        protected BitmapTextNode _levelupBonus;
        protected BitmapTextNode _dailyBonus;
        protected Node _touch;

        #endregion Widgets

        /// <summary>
        /// These delegates are private, so only code in this class can set them. Their handlers
        /// call them only when they are not null. A subclass that needs the close, jackpot,
        /// progress bar, share, checkbox, description or slide clicks overrides the matching
        /// virtual handler instead.
        /// </summary>
        private Action CloseBtnClicked;
        private Action JackpotBtnClicked;
        private Action ProgressBarBtnClicked;
        private Action shareBtnClicked;
        private Action shareCheckboxClicked;
        private Action DescriptionBtnClicked;
        private Action SlideBtnClicked;

        #region Public API
        /// <summary>
        /// Read-only accessors for some of the widgets, returning the fields set in
        /// InitializeComponent. Because construction throws on any missing widget, they are not
        /// null on a fully built instance.
        /// </summary>
        public ButtonNode PiggyBankBtn 
        { 
            get { return _piggyBankBtn; } 
        }
        public BitmapTextNode PiggyBankBalance 
        { 
            get { return _piggyBankBalance; } 
        }
        public ButtonNode CloseBtn 
        { 
            get { return _closeBtn; } 
        }
        public ButtonNode BuyPiggyBtn 
        { 
            get { return _buyPiggyBtn; } 
        }
        public BitmapTextNode MoreCoinsText 
        { 
            get { return _moreCoinsText; } 
        }
        public Node Jackpot 
        { 
            get { return _jackpot; } 
        }
        public BitmapTextNode MinorText 
        { 
            get { return _minorText; } 
        }
        public BitmapTextNode MajorText 
        { 
            get { return _majorText; } 
        }
        public BitmapTextNode GrandText 
        { 
            get { return _grandText; } 
        }
        public Node GoPanelTouchArea 
        { 
            get { return _goPanelTouchArea; } 
        }
        public BitmapTextNode MultiplierText 
        { 
            get { return _multiplierText; } 
        }
        public Node UserAva 
        { 
            get { return _userAva; } 
        }
        public TtfTextNode Name 
        { 
            get { return _name; } 
        }
        public Node MachineIconHolder 
        { 
            get { return _machineIconHolder; } 
        }
        public BitmapTextNode LevelPercent 
        { 
            get { return _levelPercent; } 
        }
        public Node LevelUpInfoStates 
        { 
            get { return _levelUpInfoStates; } 
        }
        public BitmapTextNode WinCoinsText 
        { 
            get { return _winCoinsText; } 
        }
        public BitmapTextNode LevelToUnlockText 
        { 
            get { return _levelToUnlockText; } 
        }
        public ButtonNode ShareBtn 
        { 
            get { return _shareBtn; } 
        }
        public BitmapTextNode LoyaltyPointsText 
        { 
            get { return _loyaltyPointsText; } 
        }
        public CheckBoxNode ShareCheckbox 
        { 
            get { return _shareCheckbox; } 
        }
        public Node IconHolder 
        { 
            get { return _iconHolder; } 
        }
        public Node FeaturePanelStates 
        { 
            get { return _featurePanelStates; } 
        }
        public Node ChallengeProgressModes 
        { 
            get { return _challengeProgressModes; } 
        }
        public ButtonNode CollectBtn 
        { 
            get { return _collectBtn; } 
        }
        public Node ChallengePanelsStates 
        { 
            get { return _challengePanelsStates; } 
        }
        public Node MultiplierStates 
        { 
            get { return _multiplierStates; } 
        }
        public BitmapTextNode ChallengeMultiplierText 
        { 
            get { return _challengeMultiplierText; } 
        }

        /// <summary>
        /// Each event is raised by its matching On...Clicked handler after the handler logs.
        /// Subscribers run synchronously inside that handler, in whatever call the widget's Clicked
        /// event makes.
        /// </summary>
        public event Action OfferBtnClicked;
        public event Action PiggyBankBtnClicked;
        public event Action TutorialBtnClicked;
        public event Action BuyPiggyBtnClicked;
        public event Action GoBtnClicked;
        public event Action balanceBtnClicked;
        public event Action InviteModeBtnClicked;
        public event Action BuyBtnClicked;
        public event Action BackBtnClicked;
        public event Action MenuBtnClicked;
        public event Action XPBoostBtnClicked;
        public event Action CollectBtnClicked;
        public event Action ChallengesBtnClicked;
        #endregion Public API
        /// <summary>
        /// Builds the view around a node tree that is already loaded. root must not be null: its
        /// Game and ContentManager go to the base constructor before any other step.
        /// </summary>
        public TopViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper node covers the same area as the layout it
            // hosts.
            BoundingRect = root.BoundingRect;

            // The tree is attached before InitializeComponent runs. If a lookup then throws, root
            // is already a child of this partly built node.
            AddChild(root);

            // Binds every widget field and click handler. A missing widget makes the constructor
            // itself throw ViewVerificationException.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line around the base lifecycle step. An override in a subclass should
        /// still reach base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Logs and defers to the base class. Click subscriptions are not removed here; Dispose
        /// removes them.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

#region Initialize

        /// <summary>
        /// Walks the layout from the top down. Each lookup calls BfSearch&lt;T&gt; on a node found
        /// earlier, so a widget is searched only within its parent's subtree, and parents must be
        /// resolved first. The first missing node stops the method with a ViewVerificationException
        /// naming the field. All twenty Clicked subscriptions come at the end, so a failed lookup
        /// leaves no handler attached. Example: if TopPanelMode is absent, the method throws right
        /// after finding TreasureBoxPlaceTop0, before OfferBtn is searched.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _treasureBoxPlaceTop0 = _root.BfSearch<Node>("TreasureBoxPlaceTop0");
            if (_treasureBoxPlaceTop0 == null)
            {
                throw new ViewVerificationException("Can not find field _treasureBoxPlaceTop0");
            }
            _topPanelMode = _root.BfSearch<Node>("TopPanelMode");
            if (_topPanelMode == null)
            {
                throw new ViewVerificationException("Can not find field _topPanelMode");
            }
            _offerBtn = _topPanelMode.BfSearch<ButtonNode>("OfferBtn");
            if (_offerBtn == null)
            {
                throw new ViewVerificationException("Can not find field _offerBtn");
            }
            _timerText = _offerBtn.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null)
            {
                throw new ViewVerificationException("Can not find field _timerText");
            }
            _piggyBankBtn = _topPanelMode.BfSearch<ButtonNode>("PiggyBankBtn");
            if (_piggyBankBtn == null)
            {
                throw new ViewVerificationException("Can not find field _piggyBankBtn");
            }
            _tutorialBtn = _piggyBankBtn.BfSearch<ButtonNode>("TutorialBtn");
            if (_tutorialBtn == null)
            {
                throw new ViewVerificationException("Can not find field _tutorialBtn");
            }
            _piggyBankBalance = _piggyBankBtn.BfSearch<BitmapTextNode>("PiggyBankBalance");
            if (_piggyBankBalance == null)
            {
                throw new ViewVerificationException("Can not find field _piggyBankBalance");
            }
            _closeBtn = _piggyBankBtn.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _buyPiggyBtn = _piggyBankBtn.BfSearch<ButtonNode>("BuyPiggyBtn");
            if (_buyPiggyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _buyPiggyBtn");
            }
            _piggyBankTouch = _piggyBankBtn.BfSearch<Node>("PiggyBankTouch");
            if (_piggyBankTouch == null)
            {
                throw new ViewVerificationException("Can not find field _piggyBankTouch");
            }
            _piggyProgress = _piggyBankBtn.BfSearch<ProgressBarNode>("PiggyProgress");
            if (_piggyProgress == null)
            {
                throw new ViewVerificationException("Can not find field _piggyProgress");
            }
            _moreCoinsText = _piggyBankBtn.BfSearch<BitmapTextNode>("MoreCoinsText");
            if (_moreCoinsText == null)
            {
                throw new ViewVerificationException("Can not find field _moreCoinsText");
            }
            _jackpot = _topPanelMode.BfSearch<Node>("Jackpot");
            if (_jackpot == null)
            {
                throw new ViewVerificationException("Can not find field _jackpot");
            }
            _jackpotBtn = _jackpot.BfSearch<ButtonNode>("JackpotBtn");
            if (_jackpotBtn == null)
            {
                throw new ViewVerificationException("Can not find field _jackpotBtn");
            }
            _minorText = _jackpot.BfSearch<BitmapTextNode>("MinorText");
            if (_minorText == null)
            {
                throw new ViewVerificationException("Can not find field _minorText");
            }
            _majorText = _jackpot.BfSearch<BitmapTextNode>("MajorText");
            if (_majorText == null)
            {
                throw new ViewVerificationException("Can not find field _majorText");
            }
            _grandText = _jackpot.BfSearch<BitmapTextNode>("GrandText");
            if (_grandText == null)
            {
                throw new ViewVerificationException("Can not find field _grandText");
            }
            _goPanelTouchArea = _jackpot.BfSearch<Node>("GoPanelTouchArea");
            if (_goPanelTouchArea == null)
            {
                throw new ViewVerificationException("Can not find field _goPanelTouchArea");
            }
            _jackpotBoosted = _jackpot.BfSearch<Node>("JackpotBoosted");
            if (_jackpotBoosted == null)
            {
                throw new ViewVerificationException("Can not find field _jackpotBoosted");
            }
            _multiplierText = _jackpotBoosted.BfSearch<BitmapTextNode>("MultiplierText");
            if (_multiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierText");
            }
            _fake_go_panel = _jackpot.BfSearch<Node>("fake_go_panel");
            if (_fake_go_panel == null)
            {
                throw new ViewVerificationException("Can not find field _fake_go_panel");
            }
            _userAva = _fake_go_panel.BfSearch<Node>("UserAva");
            if (_userAva == null)
            {
                throw new ViewVerificationException("Can not find field _userAva");
            }
            _fake_go_logo = _fake_go_panel.BfSearch<Node>("fake_go_logo");
            if (_fake_go_logo == null)
            {
                throw new ViewVerificationException("Can not find field _fake_go_logo");
            }
            _goBtn = _fake_go_panel.BfSearch<ButtonNode>("GoBtn");
            if (_goBtn == null)
            {
                throw new ViewVerificationException("Can not find field _goBtn");
            }
            _name = _fake_go_panel.BfSearch<TtfTextNode>("Name");
            if (_name == null)
            {
                throw new ViewVerificationException("Can not find field _name");
            }
            _machineIconHolder = _fake_go_panel.BfSearch<Node>("MachineIconHolder");
            if (_machineIconHolder == null)
            {
                throw new ViewVerificationException("Can not find field _machineIconHolder");
            }
            _panelTouch = _fake_go_panel.BfSearch<Node>("panelTouch");
            if (_panelTouch == null)
            {
                throw new ViewVerificationException("Can not find field _panelTouch");
            }
            _touchPanel = _fake_go_panel.BfSearch<Node>("touchPanel");
            if (_touchPanel == null)
            {
                throw new ViewVerificationException("Can not find field _touchPanel");
            }
            _balanceBtn = _topPanelMode.BfSearch<ButtonNode>("balanceBtn");
            if (_balanceBtn == null)
            {
                throw new ViewVerificationException("Can not find field _balanceBtn");
            }
            _inviteModeBtn = _topPanelMode.BfSearch<ButtonNode>("InviteModeBtn");
            if (_inviteModeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _inviteModeBtn");
            }
            _buyBtn = _topPanelMode.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _buyBtn");
            }
            _backBtn = _topPanelMode.BfSearch<ButtonNode>("BackBtn");
            if (_backBtn == null)
            {
                throw new ViewVerificationException("Can not find field _backBtn");
            }
            _menuBtn = _topPanelMode.BfSearch<ButtonNode>("MenuBtn");
            if (_menuBtn == null)
            {
                throw new ViewVerificationException("Can not find field _menuBtn");
            }
            _progressBarBtn = _topPanelMode.BfSearch<ButtonNode>("ProgressBarBtn");
            if (_progressBarBtn == null)
            {
                throw new ViewVerificationException("Can not find field _progressBarBtn");
            }
            _levelPercent = _topPanelMode.BfSearch<BitmapTextNode>("LevelPercent");
            if (_levelPercent == null)
            {
                throw new ViewVerificationException("Can not find field _levelPercent");
            }
            _skill = _topPanelMode.BfSearch<BitmapTextNode>("Skill");
            if (_skill == null)
            {
                throw new ViewVerificationException("Can not find field _skill");
            }
            _coins = _topPanelMode.BfSearch<BitmapTextNode>("Coins");
            if (_coins == null)
            {
                throw new ViewVerificationException("Can not find field _coins");
            }
            _levelUpPanel = _topPanelMode.BfSearch<Node>("LevelUpPanel");
            if (_levelUpPanel == null)
            {
                throw new ViewVerificationException("Can not find field _levelUpPanel");
            }
            _star = _topPanelMode.BfSearch<Node>("star");
            if (_star == null)
            {
                throw new ViewVerificationException("Can not find field _star");
            }
            _xPBoostBtn = _star.BfSearch<ButtonNode>("XPBoostBtn");
            if (_xPBoostBtn == null)
            {
                throw new ViewVerificationException("Can not find field _xPBoostBtn");
            }
            _progressColor = _topPanelMode.BfSearch<Node>("ProgressColor");
            if (_progressColor == null)
            {
                throw new ViewVerificationException("Can not find field _progressColor");
            }
            _progressBar = _progressColor.BfSearch<ProgressBarNode>("ProgressBar");
            if (_progressBar == null)
            {
                throw new ViewVerificationException("Can not find field _progressBar");
            }
            _progressBarlight = _progressBar.BfSearch<Node>("light");
            if (_progressBarlight == null)
            {
                throw new ViewVerificationException("Can not find field _progressBarlight");
            }
            _progressBarBooster = _progressColor.BfSearch<ProgressBarNode>("ProgressBarBooster");
            if (_progressBarBooster == null)
            {
                throw new ViewVerificationException("Can not find field _progressBarBooster");
            }
            _progressBarBoosterlight = _progressBarBooster.BfSearch<Node>("light");
            if (_progressBarBoosterlight == null)
            {
                throw new ViewVerificationException("Can not find field _progressBarBoosterlight");
            }
            _cointop = _topPanelMode.BfSearch<Node>("cointop");
            if (_cointop == null)
            {
                throw new ViewVerificationException("Can not find field _cointop");
            }
            _levelUpInfoStates = _topPanelMode.BfSearch<Node>("LevelUpInfoStates");
            if (_levelUpInfoStates == null)
            {
                throw new ViewVerificationException("Can not find field _levelUpInfoStates");
            }
            _winCoinsText = _levelUpInfoStates.BfSearch<BitmapTextNode>("WinCoinsText");
            if (_winCoinsText == null)
            {
                throw new ViewVerificationException("Can not find field _winCoinsText");
            }
            _levelToUnlockText = _levelUpInfoStates.BfSearch<BitmapTextNode>("LevelToUnlockText");
            if (_levelToUnlockText == null)
            {
                throw new ViewVerificationException("Can not find field _levelToUnlockText");
            }
            _shareBtn = _levelUpInfoStates.BfSearch<ButtonNode>("shareBtn");
            if (_shareBtn == null)
            {
                throw new ViewVerificationException("Can not find field _shareBtn");
            }
            _loyaltyPointsText = _levelUpInfoStates.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            }
            _shareCheckbox = _levelUpInfoStates.BfSearch<CheckBoxNode>("shareCheckbox");
            if (_shareCheckbox == null)
            {
                throw new ViewVerificationException("Can not find field _shareCheckbox");
            }
            _iconHolder = _levelUpInfoStates.BfSearch<Node>("iconHolder");
            if (_iconHolder == null)
            {
                throw new ViewVerificationException("Can not find field _iconHolder");
            }
            _featurePanelStates = _root.BfSearch<Node>("FeaturePanelStates");
            if (_featurePanelStates == null)
            {
                throw new ViewVerificationException("Can not find field _featurePanelStates");
            }
            _challengeProgressModes = _featurePanelStates.BfSearch<Node>("ChallengeProgressModes");
            if (_challengeProgressModes == null)
            {
                throw new ViewVerificationException("Can not find field _challengeProgressModes");
            }
            _collectBtn = _challengeProgressModes.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }
            _challengePanelsStates = _challengeProgressModes.BfSearch<Node>("ChallengePanelsStates");
            if (_challengePanelsStates == null)
            {
                throw new ViewVerificationException("Can not find field _challengePanelsStates");
            }
            _descriptionBtn = _challengePanelsStates.BfSearch<ButtonNode>("DescriptionBtn");
            if (_descriptionBtn == null)
            {
                throw new ViewVerificationException("Can not find field _descriptionBtn");
            }
            _challengeDescription = _challengePanelsStates.BfSearch<MultilineTtfTextNode>("ChallengeDescription");
            if (_challengeDescription == null)
            {
                throw new ViewVerificationException("Can not find field _challengeDescription");
            }
            _challengeGoal = _challengePanelsStates.BfSearch<MultilineTtfTextNode>("ChallengeGoal");
            if (_challengeGoal == null)
            {
                throw new ViewVerificationException("Can not find field _challengeGoal");
            }
            _challengesBtn = _challengeProgressModes.BfSearch<ButtonNode>("ChallengesBtn");
            if (_challengesBtn == null)
            {
                throw new ViewVerificationException("Can not find field _challengesBtn");
            }
            _challengeProgress = _challengeProgressModes.BfSearch<ProgressBarNode>("ChallengeProgress");
            if (_challengeProgress == null)
            {
                throw new ViewVerificationException("Can not find field _challengeProgress");
            }
            _multiplierStates = _challengeProgress.BfSearch<Node>("MultiplierStates");
            if (_multiplierStates == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierStates");
            }
            _challengeMultiplierText = _multiplierStates.BfSearch<BitmapTextNode>("ChallengeMultiplierText");
            if (_challengeMultiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _challengeMultiplierText");
            }
            _challengePrizeSTM = _challengeProgress.BfSearch<Node>("challengePrizeSTM");
            if (_challengePrizeSTM == null)
            {
                throw new ViewVerificationException("Can not find field _challengePrizeSTM");
            }
            _challengePrize = _challengePrizeSTM.BfSearch<BitmapTextNode>("ChallengePrize");
            if (_challengePrize == null)
            {
                throw new ViewVerificationException("Can not find field _challengePrize");
            }
            _slideBtn = _challengeProgress.BfSearch<ButtonNode>("SlideBtn");
            if (_slideBtn == null)
            {
                throw new ViewVerificationException("Can not find field _slideBtn");
            }
            _info = _root.BfSearch<Node>("Info");
            if (_info == null)
            {
                throw new ViewVerificationException("Can not find field _info");
            }
            _xpToLevelText = _info.BfSearch<BitmapTextNode>("XpToLevelText");
            if (_xpToLevelText == null)
            {
                throw new ViewVerificationException("Can not find field _xpToLevelText");
            }
            _loyaltyPoints = _info.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if (_loyaltyPoints == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPoints");
            }
            _freeCoins = _info.BfSearch<BitmapTextNode>("FreeCoins");
            if (_freeCoins == null)
            {
                throw new ViewVerificationException("Can not find field _freeCoins");
            }
            _levelupBonus = _info.BfSearch<BitmapTextNode>("LevelupBonus");
            if (_levelupBonus == null)
            {
                throw new ViewVerificationException("Can not find field _levelupBonus");
            }
            _dailyBonus = _info.BfSearch<BitmapTextNode>("DailyBonus");
            if (_dailyBonus == null)
            {
                throw new ViewVerificationException("Can not find field _dailyBonus");
            }
            _touch = _info.BfSearch<Node>("touch");
            if (_touch == null)
            {
                throw new ViewVerificationException("Can not find field _touch");
            }

            _offerBtn.Clicked += OnOfferBtnClicked;
            _piggyBankBtn.Clicked += OnPiggyBankBtnClicked;
            _tutorialBtn.Clicked += OnTutorialBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyPiggyBtn.Clicked += OnBuyPiggyBtnClicked;
            _jackpotBtn.Clicked += OnJackpotBtnClicked;
            _goBtn.Clicked += OnGoBtnClicked;
            _balanceBtn.Clicked += OnbalanceBtnClicked;
            _inviteModeBtn.Clicked += OnInviteModeBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _backBtn.Clicked += OnBackBtnClicked;
            _menuBtn.Clicked += OnMenuBtnClicked;
            _progressBarBtn.Clicked += OnProgressBarBtnClicked;
            _xPBoostBtn.Clicked += OnXPBoostBtnClicked;
            _shareBtn.Clicked += OnshareBtnClicked;
            _shareCheckbox.Clicked += OnshareCheckboxClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
            _descriptionBtn.Clicked += OnDescriptionBtnClicked;
            _challengesBtn.Clicked += OnChallengesBtnClicked;
            _slideBtn.Clicked += OnSlideBtnClicked;
        }
#endregion // Initialize

#region Event handlers

        /// <summary>
        /// Every click handler has this shape: log at Info level, then invoke the event or delegate
        /// only if something is subscribed, so a click with no subscriber is only logged. The
        /// handlers are virtual, and an override that skips base also skips the log and the event.
        /// </summary>
        protected virtual void OnOfferBtnClicked()
        {
            Log.Info("OfferBtnClicked");

            // Null means no subscriber. Without this check, invoking the empty event would throw
            // NullReferenceException.
            if(OfferBtnClicked != null)
            {
                OfferBtnClicked();
            }
        }

        /// <summary>
        /// Handles clicks on the piggy bank button itself. The tutorial, close and buy buttons
        /// nested inside it report through their own handlers.
        /// </summary>
        protected virtual void OnPiggyBankBtnClicked()
        {
            Log.Info("PiggyBankBtnClicked");

            if(PiggyBankBtnClicked != null)
            {
                PiggyBankBtnClicked();
            }
        }

        /// <summary>
        /// Raises TutorialBtnClicked for the tutorial button nested inside the piggy bank button.
        /// </summary>
        protected virtual void OnTutorialBtnClicked()
        {
            Log.Info("TutorialBtnClicked");

            if(TutorialBtnClicked != null)
            {
                TutorialBtnClicked();
            }
        }

        /// <summary>
        /// Forwards the click to the private CloseBtnClicked delegate, so outside code cannot
        /// subscribe to it directly.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if(CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Raises BuyPiggyBtnClicked for the buy button in the piggy bank subtree.
        /// </summary>
        protected virtual void OnBuyPiggyBtnClicked()
        {
            Log.Info("BuyPiggyBtnClicked");

            if(BuyPiggyBtnClicked != null)
            {
                BuyPiggyBtnClicked();
            }
        }

        /// <summary>
        /// Forwards the click to the private JackpotBtnClicked delegate. Code outside the class
        /// sees this click only through a subclass override.
        /// </summary>
        protected virtual void OnJackpotBtnClicked()
        {
            Log.Info("JackpotBtnClicked");

            if(JackpotBtnClicked != null)
            {
                JackpotBtnClicked();
            }
        }

        /// <summary>
        /// GoBtn lives in the fake_go_panel subtree, and its click raises the public GoBtnClicked.
        /// </summary>
        protected virtual void OnGoBtnClicked()
        {
            Log.Info("GoBtnClicked");

            if(GoBtnClicked != null)
            {
                GoBtnClicked();
            }
        }

        /// <summary>
        /// The lowercase b in this handler's name follows the layout name balanceBtn and the public
        /// event balanceBtnClicked.
        /// </summary>
        protected virtual void OnbalanceBtnClicked()
        {
            Log.Info("balanceBtnClicked");

            if(balanceBtnClicked != null)
            {
                balanceBtnClicked();
            }
        }

        /// <summary>
        /// Raises InviteModeBtnClicked for the button found directly under TopPanelMode.
        /// </summary>
        protected virtual void OnInviteModeBtnClicked()
        {
            Log.Info("InviteModeBtnClicked");

            if(InviteModeBtnClicked != null)
            {
                InviteModeBtnClicked();
            }
        }

        /// <summary>
        /// Raises BuyBtnClicked. The same button's visual states are driven separately by the
        /// BuyBtn_ senders.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");

            if(BuyBtnClicked != null)
            {
                BuyBtnClicked();
            }
        }

        /// <summary>
        /// Raises BackBtnClicked for the back button under TopPanelMode.
        /// </summary>
        protected virtual void OnBackBtnClicked()
        {
            Log.Info("BackBtnClicked");

            if(BackBtnClicked != null)
            {
                BackBtnClicked();
            }
        }

        /// <summary>
        /// Raises MenuBtnClicked for the menu button under TopPanelMode.
        /// </summary>
        protected virtual void OnMenuBtnClicked()
        {
            Log.Info("MenuBtnClicked");

            if(MenuBtnClicked != null)
            {
                MenuBtnClicked();
            }
        }

        /// <summary>
        /// Forwards the click to the private ProgressBarBtnClicked delegate, not to a public event.
        /// </summary>
        protected virtual void OnProgressBarBtnClicked()
        {
            Log.Info("ProgressBarBtnClicked");

            if(ProgressBarBtnClicked != null)
            {
                ProgressBarBtnClicked();
            }
        }

        /// <summary>
        /// Raises XPBoostBtnClicked for the button found inside the star node.
        /// </summary>
        protected virtual void OnXPBoostBtnClicked()
        {
            Log.Info("XPBoostBtnClicked");

            if(XPBoostBtnClicked != null)
            {
                XPBoostBtnClicked();
            }
        }

        /// <summary>
        /// Forwards the click to the private shareBtnClicked delegate. The lowercase s follows the
        /// layout name shareBtn.
        /// </summary>
        protected virtual void OnshareBtnClicked()
        {
            Log.Info("shareBtnClicked");

            if(shareBtnClicked != null)
            {
                shareBtnClicked();
            }
        }

        /// <summary>
        /// Treats the checkbox as a plain click and forwards it to a private delegate. The box's
        /// checked state is not read here.
        /// </summary>
        protected virtual void OnshareCheckboxClicked()
        {
            Log.Info("shareCheckboxClicked");

            if(shareCheckboxClicked != null)
            {
                shareCheckboxClicked();
            }
        }

        /// <summary>
        /// CollectBtn sits inside ChallengeProgressModes, and its click raises CollectBtnClicked.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");

            if(CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }

        /// <summary>
        /// Forwards the click to the private DescriptionBtnClicked delegate. The button belongs to
        /// the ChallengePanelsStates subtree.
        /// </summary>
        protected virtual void OnDescriptionBtnClicked()
        {
            Log.Info("DescriptionBtnClicked");

            if(DescriptionBtnClicked != null)
            {
                DescriptionBtnClicked();
            }
        }

        /// <summary>
        /// Raises the public ChallengesBtnClicked for the button under ChallengeProgressModes.
        /// </summary>
        protected virtual void OnChallengesBtnClicked()
        {
            Log.Info("ChallengesBtnClicked");

            if(ChallengesBtnClicked != null)
            {
                ChallengesBtnClicked();
            }
        }

        /// <summary>
        /// SlideBtn sits inside the challenge progress bar, and its click goes to the private
        /// SlideBtnClicked delegate.
        /// </summary>
        protected virtual void OnSlideBtnClicked()
        {
            Log.Info("SlideBtnClicked");

            if(SlideBtnClicked != null)
            {
                SlideBtnClicked();
            }
        }

#endregion Event handlers

#region Events senders
        /// <summary>
        /// Sender methods are named after the node and the event, and they pass a
        /// ParamEvent&lt;string&gt; carrying the event name to that node's StateMachine. Methods
        /// without a _Sync suffix always go through ContextMarshaller.MarshalAsync on Game, take no
        /// flag and log before marshalling. The string literal is the only link to the state
        /// machine's events.
        /// </summary>
        public void PiggyBankBtn_tooltip_tutorial()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_tutorial");
            
            // The lambda captures this and reads _piggyBankBtn when it runs on Game's context, not
            // at the moment this method is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_tutorial")); 
                });
        }
        /// <summary>
        /// Same path as tooltip_tutorial, with tooltip_1. tooltip_0, tooltip_1 and tooltip_2 are
        /// three separate event names, not an index passed as a parameter.
        /// </summary>
        public void PiggyBankBtn_tooltip_1()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_1");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1")); 
                });
        }
        /// <summary>
        /// Sends tooltip_0 through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_tooltip_0()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_0");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0")); 
                });
        }
        /// <summary>
        /// Sends tooltip_2 through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_tooltip_2()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_2");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_2")); 
                });
        }
        /// <summary>
        /// Sends tooltip_hide to the piggy bank button through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_tooltip_hide()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_hide");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")); 
                });
        }
        /// <summary>
        /// Sends piggy_dis to the same state machine through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_piggy_dis()
        {
            Log.Info("Sending event PiggyBankBtn piggy_dis");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_dis")); 
                });
        }
        /// <summary>
        /// The _Sync senders take a marshal flag that defaults to true. With true, the send is
        /// logged and run through ContextMarshaller.Marshal on Game; with false, SendEvent is
        /// called directly on the calling thread and nothing is logged. Example:
        /// PiggyBankBtn_piggy_add_coin_Sync(false) sends piggy_add_coin at once and writes no log
        /// line.
        /// </summary>
        public void PiggyBankBtn_piggy_add_coin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_add_coin");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin")); 
                    });
            }
            else
            {
                // No context check is made on this path; the send happens wherever the caller is
                // running.
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_add_coin"));
            }
        }
        /// <summary>
        /// Sends full_show to the piggy bank button, marshalled unless the caller passes false.
        /// </summary>
        public void PiggyBankBtn_full_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn full_show");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_show"));
            }
        }
        /// <summary>
        /// Counterpart of full_show, sending full_hide through the same two paths.
        /// </summary>
        public void PiggyBankBtn_full_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn full_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("full_hide"));
            }
        }
        /// <summary>
        /// Sends more to the piggy bank button, following the same marshal-flag rule.
        /// </summary>
        public void PiggyBankBtn_more_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn more");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("more"));
            }
        }
        /// <summary>
        /// Sends piggy_rush. A piggy_rush event appears only among the piggy bank senders.
        /// </summary>
        public void PiggyBankBtn_piggy_rush_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_rush");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("piggy_rush"));
            }
        }
        /// <summary>
        /// Sends rocket to the piggy bank button.
        /// </summary>
        public void PiggyBankBtn_rocket_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn rocket");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("rocket"));
            }
        }
        /// <summary>
        /// Sends sale to the piggy bank button.
        /// </summary>
        public void PiggyBankBtn_sale_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn sale");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
        }
        /// <summary>
        /// Sends ribon_hide, spelled as written; the literal must stay identical for the state
        /// machine to receive the same name.
        /// </summary>
        public void PiggyBankBtn_ribon_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event PiggyBankBtn ribon_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide")); 
                    });
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("ribon_hide"));
            }
        }
        /// <summary>
        /// The Jackpot_ senders target the _jackpot group, not the JackpotBtn inside it. This one
        /// sends win_major_hide.
        /// </summary>
        public void Jackpot_win_major_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot win_major_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("win_major_hide")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("win_major_hide"));
            }
        }
        /// <summary>
        /// Sends go_panel_show to the jackpot group. The paired go_panel_hide sender follows the
        /// same rule.
        /// </summary>
        public void Jackpot_go_panel_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot go_panel_show");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("go_panel_show")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("go_panel_show"));
            }
        }
        /// <summary>
        /// Sends coming_soon to the jackpot group.
        /// </summary>
        public void Jackpot_coming_soon_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot coming_soon");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("coming_soon")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("coming_soon"));
            }
        }
        /// <summary>
        /// Sends go_panel_hide to the jackpot group.
        /// </summary>
        public void Jackpot_go_panel_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot go_panel_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("go_panel_hide")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("go_panel_hide"));
            }
        }
        /// <summary>
        /// Sends win_grand_hide, one of three win_*_hide events (minor, major, grand) that this
        /// class sends to the jackpot group.
        /// </summary>
        public void Jackpot_win_grand_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot win_grand_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("win_grand_hide")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("win_grand_hide"));
            }
        }
        /// <summary>
        /// Sends win_minor_hide to the jackpot group.
        /// </summary>
        public void Jackpot_win_minor_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot win_minor_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("win_minor_hide")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("win_minor_hide"));
            }
        }
        /// <summary>
        /// Sends default to the jackpot group. Other node groups use their own default-like names,
        /// such as LevelUpInfo_default.
        /// </summary>
        public void Jackpot_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Jackpot default");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpot.StateMachine.SendEvent(new ParamEvent<string>("default")); 
                    });
            }
            else
            {
                _jackpot.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Targets the boosted sub-group under the jackpot, not the jackpot group itself.
        /// </summary>
        public void JackpotBoosted_show_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event JackpotBoosted show_multiplier");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier")); 
                    });
            }
            else
            {
                _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
            }
        }
        /// <summary>
        /// Counterpart of show_multiplier for the same sub-group.
        /// </summary>
        public void JackpotBoosted_hide_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event JackpotBoosted hide_multiplier");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier")); 
                    });
            }
            else
            {
                _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
            }
        }
        /// <summary>
        /// The BuyBtn_ senders exist only in async form, so these events cannot be sent inline on
        /// the calling thread.
        /// </summary>
        public void BuyBtn_show_PPBonus()
        {
            Log.Info("Sending event BuyBtn show_PPBonus");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("show_PPBonus")); 
                });
        }
        /// <summary>
        /// Sends hide_PPBonus through MarshalAsync.
        /// </summary>
        public void BuyBtn_hide_PPBonus()
        {
            Log.Info("Sending event BuyBtn hide_PPBonus");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_PPBonus")); 
                });
        }
        /// <summary>
        /// Sends up_sale through MarshalAsync.
        /// </summary>
        public void BuyBtn_up_sale()
        {
            Log.Info("Sending event BuyBtn up_sale");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale")); 
                });
        }
        /// <summary>
        /// Sends up_MGAP through MarshalAsync.
        /// </summary>
        public void BuyBtn_up_MGAP()
        {
            Log.Info("Sending event BuyBtn up_MGAP");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_MGAP")); 
                });
        }
        /// <summary>
        /// Sends up_sale_MGAP, a name separate from up_sale and up_MGAP, not a sequence of the two.
        /// </summary>
        public void BuyBtn_up_sale_MGAP()
        {
            Log.Info("Sending event BuyBtn up_sale_MGAP");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up_sale_MGAP")); 
                });
        }
        /// <summary>
        /// Sends up to the buy button. The XPBoostBtn also receives an event named up, but each
        /// goes to its own node's state machine.
        /// </summary>
        public void BuyBtn_up()
        {
            Log.Info("Sending event BuyBtn up");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); 
                });
        }
        /// <summary>
        /// levelup_panel_show exists in two forms. This one always posts through MarshalAsync; the
        /// next one uses Marshal or sends inline.
        /// </summary>
        public void LevelUpPanel_levelup_panel_show()
        {
            Log.Info("Sending event LevelUpPanel levelup_panel_show");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show")); 
                });
        }
        /// <summary>
        /// Same event as the async form above, sent through Marshal or, with marshal false,
        /// directly and without logging.
        /// </summary>
        public void LevelUpPanel_levelup_panel_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpPanel levelup_panel_show");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show")); 
                    });
            }
            else
            {
                _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_show"));
            }
        }
        /// <summary>
        /// Async form of levelup_panel_hide.
        /// </summary>
        public void LevelUpPanel_levelup_panel_hide()
        {
            Log.Info("Sending event LevelUpPanel levelup_panel_hide");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide")); 
                });
        }
        /// <summary>
        /// _Sync form of levelup_panel_hide, following the marshal-flag rule.
        /// </summary>
        public void LevelUpPanel_levelup_panel_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpPanel levelup_panel_hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide")); 
                    });
            }
            else
            {
                _levelUpPanel.StateMachine.SendEvent(new ParamEvent<string>("levelup_panel_hide"));
            }
        }
        /// <summary>
        /// The star_ senders are async only. This one sends anim to the star node.
        /// </summary>
        public void star_anim()
        {
            Log.Info("Sending event star anim");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _star.StateMachine.SendEvent(new ParamEvent<string>("anim")); 
                });
        }
        /// <summary>
        /// Sends animXPOff to the star node.
        /// </summary>
        public void star_animXPOff()
        {
            Log.Info("Sending event star animXPOff");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff")); 
                });
        }
        /// <summary>
        /// Sends defaultXPOff to the star node.
        /// </summary>
        public void star_defaultXPOff()
        {
            Log.Info("Sending event star defaultXPOff");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff")); 
                });
        }
        /// <summary>
        /// Sends uppromo to the XP boost button nested in the star.
        /// </summary>
        public void XPBoostBtn_uppromo()
        {
            Log.Info("Sending event XPBoostBtn uppromo");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo")); 
                });
        }
        /// <summary>
        /// Sends up to the XP boost button. The name is shared with BuyBtn_up but goes to a
        /// different state machine.
        /// </summary>
        public void XPBoostBtn_up()
        {
            Log.Info("Sending event XPBoostBtn up");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); 
                });
        }
        /// <summary>
        /// Sends booster_color to ProgressColor, the parent of both progress bars.
        /// </summary>
        public void ProgressColor_booster_color()
        {
            Log.Info("Sending event ProgressColor booster_color");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color")); 
                });
        }
        /// <summary>
        /// Sends default_color to ProgressColor.
        /// </summary>
        public void ProgressColor_default_color()
        {
            Log.Info("Sending event ProgressColor default_color");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color")); 
                });
        }
        /// <summary>
        /// Each LevelUpInfoStates event has an async sender and a _Sync sender with the same
        /// literal. This async one sends LevelUpInfo_show_unlocked.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_unlocked()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_unlocked");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_unlocked")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_show_unlocked.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_unlocked_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_unlocked");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_unlocked")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_unlocked"));
            }
        }
        /// <summary>
        /// Async form of LevelUpInfo_show_coins.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_coins()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_coins");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_show_coins.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_coins");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins"));
            }
        }
        /// <summary>
        /// Async form of LevelUpInfo_hide_coins.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_coins()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_coins");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_hide_coins.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_coins");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
            }
        }
        /// <summary>
        /// Async form of LevelUpInfo_hide_unlocked.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_unlocked()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_unlocked");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_hide_unlocked.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_unlocked_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_unlocked");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked"));
            }
        }
        /// <summary>
        /// Async form of LevelUpInfo_show_next_game.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_next_game()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_next_game");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_show_next_game.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_next_game_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_next_game");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game"));
            }
        }
        /// <summary>
        /// Async form of LevelUpInfo_hide_next_game.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_next_game()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_next_game");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_hide_next_game.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_next_game_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_next_game");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game"));
            }
        }
        /// <summary>
        /// Async form of LevelUpInfo_default.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_default()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_default");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default")); 
                });
        }
        /// <summary>
        /// _Sync form of LevelUpInfo_default.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_default");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default")); 
                    });
            }
            else
            {
                _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
            }
        }
        /// <summary>
        /// The FeaturePanelStates senders are async only. This one sends parlaysOn.
        /// </summary>
        public void FeaturePanelStates_parlaysOn()
        {
            Log.Info("Sending event FeaturePanelStates parlaysOn");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _featurePanelStates.StateMachine.SendEvent(new ParamEvent<string>("parlaysOn")); 
                });
        }
        /// <summary>
        /// Sends parlaysNewOn, a name separate from parlaysOn.
        /// </summary>
        public void FeaturePanelStates_parlaysNewOn()
        {
            Log.Info("Sending event FeaturePanelStates parlaysNewOn");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _featurePanelStates.StateMachine.SendEvent(new ParamEvent<string>("parlaysNewOn")); 
                });
        }
        /// <summary>
        /// Sends parlaysOnPromo to FeaturePanelStates.
        /// </summary>
        public void FeaturePanelStates_parlaysOnPromo()
        {
            Log.Info("Sending event FeaturePanelStates parlaysOnPromo");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _featurePanelStates.StateMachine.SendEvent(new ParamEvent<string>("parlaysOnPromo")); 
                });
        }
        /// <summary>
        /// The ChallengeProgressModes senders mix both forms: most are _Sync only, show_anim has
        /// both, and dis and dis_anim are async only.
        /// </summary>
        public void ChallengeProgressModes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes show");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Sends win to the challenge group.
        /// </summary>
        public void ChallengeProgressModes_win_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes win");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("win")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }
        /// <summary>
        /// Async form of show_anim. The _Sync form follows.
        /// </summary>
        public void ChallengeProgressModes_show_anim()
        {
            Log.Info("Sending event ChallengeProgressModes show_anim");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")); 
                });
        }
        /// <summary>
        /// _Sync form of show_anim.
        /// </summary>
        public void ChallengeProgressModes_show_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes show_anim");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }
        /// <summary>
        /// Sends hide_anim. Unlike show_anim, it has no async form.
        /// </summary>
        public void ChallengeProgressModes_hide_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes hide_anim");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }
        /// <summary>
        /// Sends show_anim_win, a name separate from both show_anim and win.
        /// </summary>
        public void ChallengeProgressModes_show_anim_win_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes show_anim_win");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_anim_win")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_anim_win"));
            }
        }
        /// <summary>
        /// Sends hide to the challenge group.
        /// </summary>
        public void ChallengeProgressModes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes hide");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends show_collect to the challenge group.
        /// </summary>
        public void ChallengeProgressModes_show_collect_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes show_collect");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_collect")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("show_collect"));
            }
        }
        /// <summary>
        /// Sends hide_collect to the challenge group.
        /// </summary>
        public void ChallengeProgressModes_hide_collect_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes hide_collect");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("hide_collect")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("hide_collect"));
            }
        }
        /// <summary>
        /// Sends dis through MarshalAsync only.
        /// </summary>
        public void ChallengeProgressModes_dis()
        {
            Log.Info("Sending event ChallengeProgressModes dis");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("dis")); 
                });
        }
        /// <summary>
        /// Sends dis_anim through MarshalAsync only.
        /// </summary>
        public void ChallengeProgressModes_dis_anim()
        {
            Log.Info("Sending event ChallengeProgressModes dis_anim");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => 
                { 
                    _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("dis_anim")); 
                });
        }
        /// <summary>
        /// Sends empty to the challenge group.
        /// </summary>
        public void ChallengeProgressModes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengeProgressModes empty");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); 
                    });
            }
            else
            {
                _challengeProgressModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Sends description to ChallengePanelsStates, the node that also holds the description
        /// button.
        /// </summary>
        public void ChallengePanelsStates_description_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengePanelsStates description");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengePanelsStates.StateMachine.SendEvent(new ParamEvent<string>("description")); 
                    });
            }
            else
            {
                _challengePanelsStates.StateMachine.SendEvent(new ParamEvent<string>("description"));
            }
        }
        /// <summary>
        /// Sends goal to ChallengePanelsStates.
        /// </summary>
        public void ChallengePanelsStates_goal_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChallengePanelsStates goal");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _challengePanelsStates.StateMachine.SendEvent(new ParamEvent<string>("goal")); 
                    });
            }
            else
            {
                _challengePanelsStates.StateMachine.SendEvent(new ParamEvent<string>("goal"));
            }
        }
        /// <summary>
        /// Sends show_info to the Info group found under _root.
        /// </summary>
        public void Info_show_info_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Info show_info");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _info.StateMachine.SendEvent(new ParamEvent<string>("show_info")); 
                    });
            }
            else
            {
                _info.StateMachine.SendEvent(new ParamEvent<string>("show_info"));
            }
        }
        /// <summary>
        /// Counterpart of show_info for the Info group.
        /// </summary>
        public void Info_hide_info_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Info hide_info");
                    
                Pulse.ContextMarshaller.Marshal(Game, () => 
                    { 
                        _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info")); 
                    });
            }
            else
            {
                _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info"));
            }
        }
#endregion Events senders

        /// <summary>
        /// Removes the click handlers added at the end of InitializeComponent, then disposes the
        /// base class. Each field is checked for null first, because a failed lookup can leave
        /// later fields unset. For a standard C# event, removing a handler that was never added
        /// does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // release event handlers
            if(_offerBtn != null)
            {
                _offerBtn.Clicked -= OnOfferBtnClicked;
            }
            if(_piggyBankBtn != null)
            {
                _piggyBankBtn.Clicked -= OnPiggyBankBtnClicked;
            }
            if(_tutorialBtn != null)
            {
                _tutorialBtn.Clicked -= OnTutorialBtnClicked;
            }
            if(_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if(_buyPiggyBtn != null)
            {
                _buyPiggyBtn.Clicked -= OnBuyPiggyBtnClicked;
            }
            if(_jackpotBtn != null)
            {
                _jackpotBtn.Clicked -= OnJackpotBtnClicked;
            }
            if(_goBtn != null)
            {
                _goBtn.Clicked -= OnGoBtnClicked;
            }
            if(_balanceBtn != null)
            {
                _balanceBtn.Clicked -= OnbalanceBtnClicked;
            }
            if(_inviteModeBtn != null)
            {
                _inviteModeBtn.Clicked -= OnInviteModeBtnClicked;
            }
            if(_buyBtn != null)
            {
                _buyBtn.Clicked -= OnBuyBtnClicked;
            }
            if(_backBtn != null)
            {
                _backBtn.Clicked -= OnBackBtnClicked;
            }
            if(_menuBtn != null)
            {
                _menuBtn.Clicked -= OnMenuBtnClicked;
            }
            if(_progressBarBtn != null)
            {
                _progressBarBtn.Clicked -= OnProgressBarBtnClicked;
            }
            if(_xPBoostBtn != null)
            {
                _xPBoostBtn.Clicked -= OnXPBoostBtnClicked;
            }
            if(_shareBtn != null)
            {
                _shareBtn.Clicked -= OnshareBtnClicked;
            }
            if(_shareCheckbox != null)
            {
                _shareCheckbox.Clicked -= OnshareCheckboxClicked;
            }
            if(_collectBtn != null)
            {
                _collectBtn.Clicked -= OnCollectBtnClicked;
            }
            if(_descriptionBtn != null)
            {
                _descriptionBtn.Clicked -= OnDescriptionBtnClicked;
            }
            if(_challengesBtn != null)
            {
                _challengesBtn.Clicked -= OnChallengesBtnClicked;
            }
            if(_slideBtn != null)
            {
                _slideBtn.Clicked -= OnSlideBtnClicked;
            }

            // Runs last, after every Clicked handler has been removed from its widget.
            base.Dispose(disposing);
        }
    }
}
