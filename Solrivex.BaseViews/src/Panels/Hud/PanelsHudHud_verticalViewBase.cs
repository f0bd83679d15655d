/*
 * Wraps a loaded HUD scene in a node. The constructor attaches the scene root as a child.
 * InitializeComponent then resolves each named element into a protected field by breadth-first
 * search, and throws ViewVerificationException on the first one that is missing. Once all fields
 * are set, each button's Clicked is routed to a protected virtual On...Clicked handler, which logs
 * and raises the matching public event. The send methods turn a call into a string ParamEvent for
 * one element's state machine, either queued with MarshalAsync, run through Marshal, or sent
 * directly on the caller's thread. Those methods read fields set during construction, so
 * construction must complete before any of them is called; Dispose alone tolerates null fields.
 */
#pragma warning disable 0169
#pragma warning disable 0219
using System;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHud_verticalViewBase : Node
    {

        /// <summary>
        /// The events are plain delegates; they stay null until a listener subscribes.
        /// </summary>
        public event Action InfoBtnClicked;
        /// <summary>
        /// Each event here is raised only by its On...Clicked handler, which InitializeComponent
        /// attaches to the element of the same name; FastSpinsCheckboxClicked comes from a
        /// CheckBoxNode rather than a ButtonNode.
        /// </summary>
        public event Action TapCounterBtnClicked;
        public event Action gambleBtnClicked;
        public event Action PlayBtnClicked;
        public event Action FastSpinsCheckboxClicked;
        public event Action ValueBetUpClicked;
        public event Action ValueBetDownClicked;
        public event Action fullReelBtnClicked;
        public event Action maxbetBtnClicked;
        public event Action xtremeBtnClicked;
        public event Action maxbetPlusBtnClicked;
        public event Action PayTableBtnClicked;

        /// <summary>
        /// These fields are filled once in InitializeComponent and are non-null once the
        /// constructor returns.
        /// </summary>
        protected ScreenAlignmentNode _root;
        /// <summary>
        /// Each public property only returns its protected field, so outside code can read the
        /// elements but cannot replace them. A derived view can still reassign a field. Reassigning
        /// a button field after construction would make Dispose unhook the handler from the new
        /// node while the old node stays wired. SceneRoot is the constructor's root cast to
        /// ScreenAlignmentNode.
        /// </summary>
        public ScreenAlignmentNode SceneRoot { get { return _root; } }
        protected Node _contentHolder;
        public Node ContentHolder { get { return _contentHolder; } }
        protected Node _spin_button_sound;
        public Node Spin_button_sound { get { return _spin_button_sound; } }
        protected Node _modes;
        public Node Modes { get { return _modes; } }
        protected Node _featureFSHolder;
        public Node FeatureFSHolder { get { return _featureFSHolder; } }
        protected Node _totalWinHolder;
        public Node TotalWinHolder { get { return _totalWinHolder; } }
        /// <summary>
        /// MaxBetChallengeTip and MaxBetTooltip are separate nodes; only the challenge tip receives
        /// state events from this class.
        /// </summary>
        protected Node _maxBetChallengeTip;
        public Node MaxBetChallengeTip { get { return _maxBetChallengeTip; } }
        protected Node _maxBetTooltip;
        public Node MaxBetTooltip { get { return _maxBetTooltip; } }
        protected Node _fastSpinChallengeTip;
        public Node FastSpinChallengeTip { get { return _fastSpinChallengeTip; } }
        protected Node _betChallengeTip;
        public Node BetChallengeTip { get { return _betChallengeTip; } }
        /// <summary>
        /// Looked up under BetChallengeTip, not directly under Modes.
        /// </summary>
        protected BitmapTextNode _betSizeChallengeText;
        public BitmapTextNode BetSizeChallengeText { get { return _betSizeChallengeText; } }
        protected Node _levelUpSpeedStates;
        public Node LevelUpSpeedStates { get { return _levelUpSpeedStates; } }
        /// <summary>
        /// The only ProgressBarNode among the fields; it is searched for inside LevelUpSpeedStates.
        /// </summary>
        protected ProgressBarNode _levelUpSpeed;
        public ProgressBarNode LevelUpSpeed { get { return _levelUpSpeed; } }
        protected ButtonNode _infoBtn;
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        protected ButtonNode _tapCounterBtn;
        public ButtonNode TapCounterBtn { get { return _tapCounterBtn; } }
        protected Node _gamble;
        public Node Gamble { get { return _gamble; } }
        protected ButtonNode _gambleBtn;
        public ButtonNode GambleBtn { get { return _gambleBtn; } }
        protected Node _treasureBoxPlaceHud0;
        public Node TreasureBoxPlaceHud0 { get { return _treasureBoxPlaceHud0; } }
        /// <summary>
        /// ValueBetSwitch is the parent searched for three text nodes: ValueBetText,
        /// FreeSpinsTextNew and AverageBet.
        /// </summary>
        protected Node _valueBetSwitch;
        public Node ValueBetSwitch { get { return _valueBetSwitch; } }
        protected BitmapTextNode _valueBetText;
        public BitmapTextNode ValueBetText { get { return _valueBetText; } }
        protected BitmapTextNode _freeSpinsTextNew;
        public BitmapTextNode FreeSpinsTextNew { get { return _freeSpinsTextNew; } }
        protected BitmapTextNode _averageBet;
        public BitmapTextNode AverageBet { get { return _averageBet; } }
        protected BitmapTextNode _winText;
        public BitmapTextNode WinText { get { return _winText; } }
        protected ButtonNode _playBtn;
        public ButtonNode PlayBtn { get { return _playBtn; } }
        /// <summary>
        /// Found inside PlayBtn, so the counter text belongs to the play button's subtree.
        /// </summary>
        protected BitmapTextNode _autoSpinCounter;
        public BitmapTextNode AutoSpinCounter { get { return _autoSpinCounter; } }
        protected Node _fastSpinsStates;
        public Node FastSpinsStates { get { return _fastSpinsStates; } }
        /// <summary>
        /// Typed CheckBoxNode, yet it is wired through the same Clicked pattern as the buttons.
        /// </summary>
        protected CheckBoxNode _fastSpinsCheckbox;
        public CheckBoxNode FastSpinsCheckbox { get { return _fastSpinsCheckbox; } }
        protected ButtonNode _valueBetUp;
        public ButtonNode ValueBetUp { get { return _valueBetUp; } }
        protected ButtonNode _valueBetDown;
        public ButtonNode ValueBetDown { get { return _valueBetDown; } }
        /// <summary>
        /// TotalWinStates is the parent searched for six text nodes, from TotalWinStatic through
        /// TotalFeatureText.
        /// </summary>
        protected Node _totalWinStates;
        public Node TotalWinStates { get { return _totalWinStates; } }
        protected BitmapTextNode _totalWinStatic;
        public BitmapTextNode TotalWinStatic { get { return _totalWinStatic; } }
        protected BitmapTextNode _linesCountText;
        public BitmapTextNode LinesCountText { get { return _linesCountText; } }
        protected BitmapTextNode _waysCountText;
        public BitmapTextNode WaysCountText { get { return _waysCountText; } }
        protected BitmapTextNode _matchText;
        public BitmapTextNode MatchText { get { return _matchText; } }
        protected BitmapTextNode _addWinText;
        public BitmapTextNode AddWinText { get { return _addWinText; } }
        protected BitmapTextNode _totalFeatureText;
        public BitmapTextNode TotalFeatureText { get { return _totalFeatureText; } }
        /// <summary>
        /// Held as a plain Node; FS_count is looked up beneath it.
        /// </summary>
        protected Node _totalbet_txt;
        public Node Totalbet_txt { get { return _totalbet_txt; } }
        protected BitmapTextNode _fS_count;
        public BitmapTextNode FS_count { get { return _fS_count; } }
        protected Node _glowAnimation;
        public Node GlowAnimation { get { return _glowAnimation; } }
        protected Node _glowFSAnimation;
        public Node GlowFSAnimation { get { return _glowFSAnimation; } }
        protected ButtonNode _fullReelBtn;
        public ButtonNode FullReelBtn { get { return _fullReelBtn; } }
        protected Node _maxBetAnim;
        public Node MaxBetAnim { get { return _maxBetAnim; } }
        protected Node _stars;
        public Node Stars { get { return _stars; } }
        /// <summary>
        /// switchMaxXtreme is the parent searched for maxbetBtn, xtremeBtn and maxbetPlusBtn, so
        /// those three must stay inside it.
        /// </summary>
        protected Node _switchMaxXtreme;
        public Node SwitchMaxXtreme { get { return _switchMaxXtreme; } }
        protected ButtonNode _maxbetBtn;
        public ButtonNode MaxbetBtn { get { return _maxbetBtn; } }
        /// <summary>
        /// Each indicator is searched inside its own button's subtree: MaxBetIndicator under
        /// maxbetBtn, XtremeBetIndicator under xtremeBtn, MaxBetPlusIndicator under maxbetPlusBtn.
        /// </summary>
        protected Node _maxBetIndicator;
        public Node MaxBetIndicator { get { return _maxBetIndicator; } }
        protected ButtonNode _xtremeBtn;
        public ButtonNode XtremeBtn { get { return _xtremeBtn; } }
        protected Node _xtremeBetIndicator;
        public Node XtremeBetIndicator { get { return _xtremeBetIndicator; } }
        /// <summary>
        /// This button receives string state events through its StateMachine and also raises
        /// clicks, so it appears both in the send methods and in Dispose.
        /// </summary>
        protected ButtonNode _maxbetPlusBtn;
        public ButtonNode MaxbetPlusBtn { get { return _maxbetPlusBtn; } }
        protected Node _maxBetPlusIndicator;
        public Node MaxBetPlusIndicator { get { return _maxBetPlusIndicator; } }
        /// <summary>
        /// Like maxbetPlusBtn, the pay-table button is both a state-event target and a click
        /// source.
        /// </summary>
        protected ButtonNode _payTableBtn;
        public ButtonNode PayTableBtn { get { return _payTableBtn; } }

        /// <summary>
        /// The root's BoundingRect is copied so this node covers the same area as the scene it wraps.
        /// </summary>
        public PanelsHudHud_verticalViewBase(Node root)
          : base(root.Game, root.ContentManager)
        {
            // Base construction runs before this entry and reads root.Game and
            // root.ContentManager, so a null root throws NullReferenceException before anything is
            // logged.
            Log.Trace("Constructor");


            // Assigned before AddChild, so the bounds are in place when the scene joins this node.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups, so the scene is already a child when
            // InitializeComponent runs or throws.
            AddChild(root);

            // This must stay last in the constructor: every field and click handler is set here,
            // and a missing node aborts construction.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry before base initialization; the constructor has already resolved
        /// the scene elements, so an override here can use them.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");



            // The base call comes last so the log entry is written before base initialization
            // runs.
            base.OnInitialize();
        }


        /// <summary>
        /// Adds only a trace entry; the click handlers stay attached through this step and are
        /// removed in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");


            // The base call comes last so the log entry is written before base teardown runs.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup fails fast with ViewVerificationException naming the field, so a renamed or
        /// removed scene node is caught at construction rather than at first use. If root is not a
        /// ScreenAlignmentNode, _root is null and the first search throws NullReferenceException
        /// instead. Nested nodes are searched only under their parent (for example gambleBtn under
        /// gamble, AutoSpinCounter under PlayBtn), so a node moved outside that parent fails the
        /// check. The search is breadth-first, so when two nodes share a name, the one nearer the
        /// top is taken. Click handlers are attached only after every lookup succeeds, so a failed
        /// check never leaves some buttons wired and others not.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root as ScreenAlignmentNode;

            _contentHolder = _root.BfSearch<Node>("ContentHolder");
            if (_contentHolder == null)
                throw new ViewVerificationException("Can not find field _contentHolder");
            _spin_button_sound = _root.BfSearch<Node>("spin_button_sound");
            if (_spin_button_sound == null)
                throw new ViewVerificationException("Can not find field _spin_button_sound");
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _featureFSHolder = _modes.BfSearch<Node>("FeatureFSHolder");
            if (_featureFSHolder == null)
                throw new ViewVerificationException("Can not find field _featureFSHolder");
            _totalWinHolder = _modes.BfSearch<Node>("TotalWinHolder");
            if (_totalWinHolder == null)
                throw new ViewVerificationException("Can not find field _totalWinHolder");
            _maxBetChallengeTip = _modes.BfSearch<Node>("MaxBetChallengeTip");
            if (_maxBetChallengeTip == null)
                throw new ViewVerificationException("Can not find field _maxBetChallengeTip");
            _maxBetTooltip = _modes.BfSearch<Node>("MaxBetTooltip");
            if (_maxBetTooltip == null)
                throw new ViewVerificationException("Can not find field _maxBetTooltip");
            _fastSpinChallengeTip = _modes.BfSearch<Node>("FastSpinChallengeTip");
            if (_fastSpinChallengeTip == null)
                throw new ViewVerificationException("Can not find field _fastSpinChallengeTip");
            _betChallengeTip = _modes.BfSearch<Node>("BetChallengeTip");
            if (_betChallengeTip == null)
                throw new ViewVerificationException("Can not find field _betChallengeTip");
            _betSizeChallengeText = _betChallengeTip.BfSearch<BitmapTextNode>("BetSizeChallengeText");
            if (_betSizeChallengeText == null)
                throw new ViewVerificationException("Can not find field _betSizeChallengeText");
            _levelUpSpeedStates = _modes.BfSearch<Node>("LevelUpSpeedStates");
            if (_levelUpSpeedStates == null)
                throw new ViewVerificationException("Can not find field _levelUpSpeedStates");
            _levelUpSpeed = _levelUpSpeedStates.BfSearch<ProgressBarNode>("LevelUpSpeed");
            if (_levelUpSpeed == null)
                throw new ViewVerificationException("Can not find field _levelUpSpeed");
            _infoBtn = _modes.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _tapCounterBtn = _modes.BfSearch<ButtonNode>("TapCounterBtn");
            if (_tapCounterBtn == null)
                throw new ViewVerificationException("Can not find field _tapCounterBtn");
            _gamble = _modes.BfSearch<Node>("gamble");
            if (_gamble == null)
                throw new ViewVerificationException("Can not find field _gamble");
            _gambleBtn = _gamble.BfSearch<ButtonNode>("gambleBtn");
            if (_gambleBtn == null)
                throw new ViewVerificationException("Can not find field _gambleBtn");
            _treasureBoxPlaceHud0 = _modes.BfSearch<Node>("TreasureBoxPlaceHud0");
            if (_treasureBoxPlaceHud0 == null)
                throw new ViewVerificationException("Can not find field _treasureBoxPlaceHud0");
            _valueBetSwitch = _modes.BfSearch<Node>("ValueBetSwitch");
            if (_valueBetSwitch == null)
                throw new ViewVerificationException("Can not find field _valueBetSwitch");
            _valueBetText = _valueBetSwitch.BfSearch<BitmapTextNode>("ValueBetText");
            if (_valueBetText == null)
                throw new ViewVerificationException("Can not find field _valueBetText");
            _freeSpinsTextNew = _valueBetSwitch.BfSearch<BitmapTextNode>("FreeSpinsTextNew");
            if (_freeSpinsTextNew == null)
                throw new ViewVerificationException("Can not find field _freeSpinsTextNew");
            _averageBet = _valueBetSwitch.BfSearch<BitmapTextNode>("AverageBet");
            if (_averageBet == null)
                throw new ViewVerificationException("Can not find field _averageBet");
            _winText = _modes.BfSearch<BitmapTextNode>("WinText");
            if (_winText == null)
                throw new ViewVerificationException("Can not find field _winText");
            _playBtn = _modes.BfSearch<ButtonNode>("PlayBtn");
            if (_playBtn == null)
                throw new ViewVerificationException("Can not find field _playBtn");
            _autoSpinCounter = _playBtn.BfSearch<BitmapTextNode>("AutoSpinCounter");
            if (_autoSpinCounter == null)
                throw new ViewVerificationException("Can not find field _autoSpinCounter");
            _fastSpinsStates = _modes.BfSearch<Node>("FastSpinsStates");
            if (_fastSpinsStates == null)
                throw new ViewVerificationException("Can not find field _fastSpinsStates");
            _fastSpinsCheckbox = _fastSpinsStates.BfSearch<CheckBoxNode>("FastSpinsCheckbox");
            if (_fastSpinsCheckbox == null)
                throw new ViewVerificationException("Can not find field _fastSpinsCheckbox");
            _valueBetUp = _modes.BfSearch<ButtonNode>("ValueBetUp");
            if (_valueBetUp == null)
                throw new ViewVerificationException("Can not find field _valueBetUp");
            _valueBetDown = _modes.BfSearch<ButtonNode>("ValueBetDown");
            if (_valueBetDown == null)
                throw new ViewVerificationException("Can not find field _valueBetDown");
            _totalWinStates = _modes.BfSearch<Node>("TotalWinStates");
            if (_totalWinStates == null)
                throw new ViewVerificationException("Can not find field _totalWinStates");
            _totalWinStatic = _totalWinStates.BfSearch<BitmapTextNode>("TotalWinStatic");
            if (_totalWinStatic == null)
                throw new ViewVerificationException("Can not find field _totalWinStatic");
            _linesCountText = _totalWinStates.BfSearch<BitmapTextNode>("LinesCountText");
            if (_linesCountText == null)
                throw new ViewVerificationException("Can not find field _linesCountText");
            _waysCountText = _totalWinStates.BfSearch<BitmapTextNode>("WaysCountText");
            if (_waysCountText == null)
                throw new ViewVerificationException("Can not find field _waysCountText");
            _matchText = _totalWinStates.BfSearch<BitmapTextNode>("MatchText");
            if (_matchText == null)
                throw new ViewVerificationException("Can not find field _matchText");
            _addWinText = _totalWinStates.BfSearch<BitmapTextNode>("AddWinText");
            if (_addWinText == null)
                throw new ViewVerificationException("Can not find field _addWinText");
            _totalFeatureText = _totalWinStates.BfSearch<BitmapTextNode>("TotalFeatureText");
            if (_totalFeatureText == null)
                throw new ViewVerificationException("Can not find field _totalFeatureText");
            _totalbet_txt = _modes.BfSearch<Node>("totalbet_txt");
            if (_totalbet_txt == null)
                throw new ViewVerificationException("Can not find field _totalbet_txt");
            _fS_count = _totalbet_txt.BfSearch<BitmapTextNode>("FS_count");
            if (_fS_count == null)
                throw new ViewVerificationException("Can not find field _fS_count");
            _glowAnimation = _modes.BfSearch<Node>("glowAnimation");
            if (_glowAnimation == null)
                throw new ViewVerificationException("Can not find field _glowAnimation");
            _glowFSAnimation = _modes.BfSearch<Node>("glowFSAnimation");
            if (_glowFSAnimation == null)
                throw new ViewVerificationException("Can not find field _glowFSAnimation");
            _fullReelBtn = _modes.BfSearch<ButtonNode>("fullReelBtn");
            if (_fullReelBtn == null)
                throw new ViewVerificationException("Can not find field _fullReelBtn");
            _maxBetAnim = _modes.BfSearch<Node>("MaxBetAnim");
            if (_maxBetAnim == null)
                throw new ViewVerificationException("Can not find field _maxBetAnim");
            _stars = _modes.BfSearch<Node>("stars");
            if (_stars == null)
                throw new ViewVerificationException("Can not find field _stars");
            _switchMaxXtreme = _modes.BfSearch<Node>("switchMaxXtreme");
            if (_switchMaxXtreme == null)
                throw new ViewVerificationException("Can not find field _switchMaxXtreme");
            _maxbetBtn = _switchMaxXtreme.BfSearch<ButtonNode>("maxbetBtn");
            if (_maxbetBtn == null)
                throw new ViewVerificationException("Can not find field _maxbetBtn");
            _maxBetIndicator = _maxbetBtn.BfSearch<Node>("MaxBetIndicator");
            if (_maxBetIndicator == null)
                throw new ViewVerificationException("Can not find field _maxBetIndicator");
            _xtremeBtn = _switchMaxXtreme.BfSearch<ButtonNode>("xtremeBtn");
            if (_xtremeBtn == null)
                throw new ViewVerificationException("Can not find field _xtremeBtn");
            _xtremeBetIndicator = _xtremeBtn.BfSearch<Node>("XtremeBetIndicator");
            if (_xtremeBetIndicator == null)
                throw new ViewVerificationException("Can not find field _xtremeBetIndicator");
            _maxbetPlusBtn = _switchMaxXtreme.BfSearch<ButtonNode>("maxbetPlusBtn");
            if (_maxbetPlusBtn == null)
                throw new ViewVerificationException("Can not find field _maxbetPlusBtn");
            _maxBetPlusIndicator = _maxbetPlusBtn.BfSearch<Node>("MaxBetPlusIndicator");
            if (_maxBetPlusIndicator == null)
                throw new ViewVerificationException("Can not find field _maxBetPlusIndicator");
            _payTableBtn = _modes.BfSearch<ButtonNode>("PayTableBtn");
            if (_payTableBtn == null)
                throw new ViewVerificationException("Can not find field _payTableBtn");
            _infoBtn.Clicked += OnInfoBtnClicked;
            _tapCounterBtn.Clicked += OnTapCounterBtnClicked;
            _gambleBtn.Clicked += OngambleBtnClicked;
            _playBtn.Clicked += OnPlayBtnClicked;
            _fastSpinsCheckbox.Clicked += OnFastSpinsCheckboxClicked;
            _valueBetUp.Clicked += OnValueBetUpClicked;
            _valueBetDown.Clicked += OnValueBetDownClicked;
            _fullReelBtn.Clicked += OnfullReelBtnClicked;
            _maxbetBtn.Clicked += OnmaxbetBtnClicked;
            _xtremeBtn.Clicked += OnxtremeBtnClicked;
            _maxbetPlusBtn.Clicked += OnmaxbetPlusBtnClicked;
            _payTableBtn.Clicked += OnPayTableBtnClicked;
        }

        /// <summary>
        /// MarshalAsync queues the event on the game context and returns at once, so the mode may
        /// not have changed yet when this method returns. The string must match an event name in
        /// the Modes state machine of the scene.
        /// </summary>
        public void Modes_respins_mode()
        {
            // The Info entry is written on the caller's thread before the send is queued, so it
            // records the request rather than the delivery.
            Log.Info("Sending event Modes respins_mode");
            // The lambda reads _modes when it runs on the game context, not when it is queued.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode")));
        }

        /// <summary>
        /// With marshal true, the call goes through Marshal rather than MarshalAsync. With marshal
        /// false, the event is sent on the caller's thread and nothing is logged, so pass false
        /// only when already on the game context.
        /// </summary>
        public void Modes_respins_mode_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call without arguments logs and goes through
            // ContextMarshaller.
            if(marshal)
            {
                Log.Info("Sending event Modes respins_mode");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode")));
            }
            else
            {
                // A new ParamEvent is built on every call; both branches send the same event name
                // to the same state machine.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode"));
            }
        }


        /// <summary>
        /// Queued like respins_mode; "freespins" must match an event name in the Modes state
        /// machine.
        /// </summary>
        public void Modes_freespins()
        {
            // Targets the same _modes state machine as respins_mode and default; only the event
            // name differs among the three.
            Log.Info("Sending event Modes freespins");
            // Queued with MarshalAsync, so the freespins state may not be active yet when this
            // method returns.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("freespins")));
        }

        /// <summary>
        /// Pass marshal false only from the game context; that path sends directly and skips the
        /// log entry.
        /// </summary>
        public void Modes_freespins_Sync(bool marshal = true)
        {
            // Same two paths as Modes_respins_mode_Sync, differing only in the event string.
            if(marshal)
            {
                Log.Info("Sending event Modes freespins");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("freespins")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("freespins"));
            }
        }


        /// <summary>
        /// Sends "default" to return Modes to normal play. It is queued, so the change may land
        /// after this method returns.
        /// </summary>
        public void Modes_default()
        {
            // Logged at Info like every marshalled send, so each requested mode change appears in
            // the log by name.
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Pass marshal false only from the game context; that path sends directly and skips the
        /// log entry.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            // Mirrors the other Modes _Sync methods with the "default" event.
            if(marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // The direct path reads _modes on the calling thread at once.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }


        /// <summary>
        /// The tip events go to MaxBetChallengeTip's own state machine, not to Modes, so they do
        /// not change the panel mode.
        /// </summary>
        public void MaxBetChallengeTip_show_tip_anim()
        {
            // Sends to _maxBetChallengeTip, which InitializeComponent finds under Modes.
            Log.Info("Sending event MaxBetChallengeTip show_tip_anim");
            ContextMarshaller.MarshalAsync(Game, () => _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim")));
        }

        /// <summary>
        /// Same marshal rules as the Modes _Sync methods: true logs and uses Marshal, false sends
        /// directly without logging.
        /// </summary>
        public void MaxBetChallengeTip_show_tip_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event MaxBetChallengeTip show_tip_anim");
                ContextMarshaller.Marshal(Game, () => _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim")));
            }
            else
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"));
            }
        }


        /// <summary>
        /// hide_tip_anim and hide_tip are separate event names; which transition each one drives is
        /// set in the scene's state machine.
        /// </summary>
        public void MaxBetChallengeTip_hide_tip_anim()
        {
            // Only the event string differs from show_tip_anim; the target element is the same.
            Log.Info("Sending event MaxBetChallengeTip hide_tip_anim");
            ContextMarshaller.MarshalAsync(Game, () => _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim")));
        }

        /// <summary>
        /// The direct branch sends hide_tip_anim right away on the calling thread.
        /// </summary>
        public void MaxBetChallengeTip_hide_tip_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event MaxBetChallengeTip hide_tip_anim");
                ContextMarshaller.Marshal(Game, () => _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim")));
            }
            else
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"));
            }
        }


        /// <summary>
        /// Queued like the other tip events. The name must match the tip's state machine exactly or
        /// the event has no effect there.
        /// </summary>
        public void MaxBetChallengeTip_hide_tip()
        {
            // The event string is not checked by the compiler, so a misspelt name still builds and
            // fails to match only at run time.
            Log.Info("Sending event MaxBetChallengeTip hide_tip");
            ContextMarshaller.MarshalAsync(Game, () => _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip")));
        }

        /// <summary>
        /// Sync counterpart of MaxBetChallengeTip_hide_tip, with the same marshal rules as the
        /// other tip methods.
        /// </summary>
        public void MaxBetChallengeTip_hide_tip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event MaxBetChallengeTip hide_tip");
                ContextMarshaller.Marshal(Game, () => _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip")));
            }
            else
            {
                // Sends hide_tip directly; no Info entry is written on this path.
                _maxBetChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
            }
        }
    }
}
