/*
 * Wraps a prebuilt contest scene tree in a view node. The constructor adopts the given root as its
 * only child, and InitializeComponent resolves each named descendant into a typed field, throwing
 * ViewVerificationException at the first lookup that returns null. After binding, the Clicked
 * events of ten buttons are routed into virtual trigger methods, which log each click and raise it
 * again as a parameterless Action. A separate set of public wrappers queue named string events
 * onto the state machines of specific nodes through ContextMarshaller on the Game. Dispose
 * detaches those same ten Clicked handlers before the base class tears down, so binding, wiring
 * and teardown must change together.
 */
#region Using directives

using System;

using Pulse;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

using Solrivex.Common;
using Solrivex.Common.View;

#pragma warning disable 1591

#endregion

namespace Solrivex.BaseViews.Panels.Contests
{
    /// <summary>
    /// View base that binds to a prebuilt scene tree by node name. It exposes selected nodes to
    /// subclasses and callers, turns button clicks into C# events, and sends named events to the
    /// state machines of individual nodes. Every node listed below must exist, or construction
    /// fails.
    /// </summary>
    public class ContestsContestsViewBase : Node
    {
        #region View Controls Declaration

        /// <summary>
        /// The indentation of these fields mirrors the scene tree. Each nested field is looked up
        /// only inside the node of the field above it. That is why names repeated across subtrees
        /// ("CloseBtn", "Touch", "PriceText", "place", "timer") bind to different nodes without
        /// clashing.
        /// </summary>
        protected ScreenAlignmentNode _root;
            /// <summary>
            /// Top of the bound tree beneath the root. InfoPopups, playerPosition, prizePoolPanel,
            /// minimizeBtn and panelBottom are all searched under it, and the six contest_*
            /// wrappers send to its state machine.
            /// </summary>
            protected Node _contest;
                /// <summary>
                /// Parent of the booster purchase controls, the accept and cancel buttons, and the
                /// popup's own close button and touch area. InfoPopups_hide is the one wrapper that
                /// addresses it.
                /// </summary>
                protected Node _infoPopups;
                /// <summary>
                /// The loyalty texts, buy buttons and count texts each come in three, numbered 0 to
                /// 2. Nothing in this class pairs one set with another beyond the shared suffix.
                /// </summary>
                protected BitmapTextNode _loyaltyPointsText_2;
                protected BitmapTextNode _loyaltyPointsText_1;
                protected BitmapTextNode _loyaltyPointsText_0;
                /// <summary>
                /// This and RechargeText are the only TtfTextNode lookups, while the neighbouring
                /// EndBoosterTimerText is a BitmapTextNode. Changing a node's type in the scene
                /// means changing both this field's type and the generic argument in
                /// InitializeComponent.
                /// </summary>
                protected TtfTextNode _newBoosterTimerText;
                protected TtfTextNode _rechargeText;
                /// <summary>
                /// Each buy button is both a Clicked source and the lookup parent for its own
                /// PriceText. The three PriceText nodes share one name and are told apart only by
                /// the button searched.
                /// </summary>
                protected ButtonNode _buyBoosterBtn_2;
                    protected BitmapTextNode _buyBoosterBtn_2PriceText;
                protected ButtonNode _buyBoosterBtn_1;
                    protected BitmapTextNode _buyBoosterBtn_1PriceText;
                /// <summary>
                /// A grouping node with no accessor and no wrapper. It is bound so the three count
                /// texts can be searched beneath it.
                /// </summary>
                protected Node _buyBoosterCounts;
                    protected BitmapTextNode _buyBoosterCount_2;
                    protected BitmapTextNode _buyBoosterCount_1;
                    protected BitmapTextNode _buyBoosterCount_0;
                protected ButtonNode _buyBoosterBtn_0;
                    protected BitmapTextNode _buyBoosterBtn_0PriceText;
                /// <summary>
                /// Bound and verified, but unlike most infoPopups texts it has no public accessor.
                /// </summary>
                protected BitmapTextNode _endBoosterTimerText;
                /// <summary>
                /// Looked up as "CloseBtn" under infoPopups. Two other CloseBtn nodes exist, under
                /// TutorialBoosterTop and ContestFeatureTutorial, and each feeds a different
                /// trigger method.
                /// </summary>
                protected ButtonNode _infoPopupsCloseBtn;
                protected ButtonNode _cancelBtn;
                /// <summary>
                /// Bound only as a plain Node. Nothing here attaches input handling to it.
                /// </summary>
                protected Node _overTouch;
                protected ButtonNode _acceptBtn;
                protected Node _infoPopupsTouch;
                /// <summary>
                /// Holds the current player's panel and the two other player rows. The six first,
                /// second and third placement events go to its state machine.
                /// </summary>
                protected Node _playerPosition;
                    /// <summary>
                    /// The lookup parent for ChangePlaceAnimation, content, panel_minimize and
                    /// panel_player. It has a public accessor but no wrapper of its own.
                    /// </summary>
                    protected Node _currentPlayer;
                        protected Node _changePlaceAnimation;
                        /// <summary>
                        /// The busiest subtree. Eleven content_* wrappers target its state machine,
                        /// and the booster button, place indicator and tutorial nodes are all
                        /// searched beneath it.
                        /// </summary>
                        protected Node _content;
                            protected Node _contenttextStates;
                                protected BitmapTextNode _contenttextStatesFeatureMultiplierAndPercent;
                            protected Node _contentTutorialBoosterPlayer;
                                protected Node _contentTutorialBoosterPlayerTouch;
                            protected Node _contentActiveBooster;
                            protected Node _contentavatar;
                            protected Node _contentPlaceIndicatorStates;
                                protected BitmapTextNode _contentPlaceIndicatorStatesplace;
                                protected BitmapTextNode _contentPlaceIndicatorStatesplace_minimized;
                            /// <summary>
                            /// Unlike its siblings, this field name has no "content" prefix, though
                            /// it is searched under content.
                            /// </summary>
                            protected Node _join_merge;
                            protected BitmapTextNode _contentpts;
                            protected Node _winText;
                                protected BitmapTextNode _winTextwin;
                            protected Node _boosterFeatureStates;
                                /// <summary>
                                /// Searched under BoosterFeatureStates. It is in turn the parent
                                /// searched for the top tutorial, the count, the progress bar and
                                /// the timer, and BoosterBtnClicked comes from its clicks.
                                /// </summary>
                                protected ButtonNode _boosterBtn;
                                    /// <summary>
                                    /// Nested inside the booster button, so it sits in the button's
                                    /// subtree. Its seven events are sent by the
                                    /// TutorialBoosterTop_* wrappers.
                                    /// </summary>
                                    protected Node _tutorialBoosterTop;
                                        protected ButtonNode _tutorialBoosterTopCloseBtn;
                                        protected Node _tutorialBoosterTopTouch;
                                    protected BitmapTextNode _boosterCount;
                                    /// <summary>
                                    /// The only progress bar in the current player's panel. The
                                    /// other two player rows each have two, one per team.
                                    /// </summary>
                                    protected ProgressBarNode _boosterProgress;
                                    /// <summary>
                                    /// Another "timerColors"/"timer" pair exists under
                                    /// prizePoolPanel. The prefix in each field name records which
                                    /// parent it was searched in.
                                    /// </summary>
                                    protected Node _boosterBtntimerColors;
                                        protected BitmapTextNode _boosterBtntimerColorstimer;
                        /// <summary>
                        /// Target of the two panel_minimize_* wrappers. It has no child fields.
                        /// </summary>
                        protected Node _panel_minimize;
                        protected Node _panel_player;
                            /// <summary>
                            /// Searched under panel_player. Its close button feeds a private
                            /// delegate, and its touch area is bound but has no accessor.
                            /// </summary>
                            protected Node _contestFeatureTutorial;
                                protected ButtonNode _contestFeatureTutorialCloseBtn;
                                protected Node _contestFeatureTutorialTouch;
                    /// <summary>
                    /// player_0 and player_1 are bound by two parallel blocks of fifteen lookups
                    /// each, using the same child names. A child added to one row's block has no
                    /// effect on the other.
                    /// </summary>
                    protected Node _player_0;
                        /// <summary>
                        /// A MultilineBitmapTextNode, the only type used solely for the two team
                        /// name texts of each row.
                        /// </summary>
                        protected MultilineBitmapTextNode _player_0team_name_0;
                        protected Node _player_0TutorialBoosterPlayer;
                            protected Node _player_0TutorialBoosterPlayerTouch;
                        protected Node _player_0ActiveBooster;
                        protected Node _player_0avatar;
                        protected MultilineBitmapTextNode _player_0team_name_1;
                        protected Node _player_0PlaceIndicatorStates;
                            protected BitmapTextNode _player_0PlaceIndicatorStatesplace;
                            protected BitmapTextNode _player_0PlaceIndicatorStatesplace_minimized;
                        protected Node _player_0textStates;
                            protected BitmapTextNode _player_0textStatesFeatureMultiplierAndPercent;
                        /// <summary>
                        /// A progress bar that also serves as the lookup parent for its own percent
                        /// text.
                        /// </summary>
                        protected ProgressBarNode _player_0teamProgress_1;
                            protected BitmapTextNode _player_0teamProgress_1team_percent_1;
                        protected ProgressBarNode _player_0teamProgress_0;
                            protected BitmapTextNode _player_0teamProgress_0team_percent_0;
                    protected Node _player_1;
                        protected MultilineBitmapTextNode _player_1team_name_0;
                        protected Node _player_1TutorialBoosterPlayer;
                            protected Node _player_1TutorialBoosterPlayerTouch;
                        protected Node _player_1ActiveBooster;
                        protected Node _player_1avatar;
                        protected MultilineBitmapTextNode _player_1team_name_1;
                        protected Node _player_1PlaceIndicatorStates;
                            protected BitmapTextNode _player_1PlaceIndicatorStatesplace;
                            protected BitmapTextNode _player_1PlaceIndicatorStatesplace_minimized;
                        protected Node _player_1textStates;
                            protected BitmapTextNode _player_1textStatesFeatureMultiplierAndPercent;
                        protected ProgressBarNode _player_1teamProgress_1;
                            protected BitmapTextNode _player_1teamProgress_1team_percent_1;
                        protected ProgressBarNode _player_1teamProgress_0;
                            protected BitmapTextNode _player_1teamProgress_0team_percent_0;
                /// <summary>
                /// Parent of the second timerColors/timer pair and the prize pool text. None of
                /// these has an accessor or a wrapper.
                /// </summary>
                protected Node _prizePoolPanel;
                    protected Node _prizePoolPaneltimerColors;
                        protected BitmapTextNode _prizePoolPaneltimerColorstimer;
                    protected BitmapTextNode _prizePool;
                /// <summary>
                /// A direct child of contest, not of currentPlayer. It is both a Clicked source and
                /// the target of the upMinimize and up wrappers.
                /// </summary>
                protected ButtonNode _minimizeBtn;
                /// <summary>
                /// Target of panelBottom_show, and the lookup parent for the winners and players
                /// texts.
                /// </summary>
                protected Node _panelBottom;
                    protected BitmapTextNode _winners;
                    protected BitmapTextNode _players;

        #endregion

        #region View Controls Properties

        /// <summary>
        /// Only part of the bound nodes get a public accessor. The rest stay reachable only through
        /// the protected fields, for subclasses.
        /// </summary>
        public Node Contest { get { return _contest; } }

        /// <summary>
        /// Callers get the node itself. Its events go through InfoPopups_hide, while its buttons
        /// report through the Clicked events below.
        /// </summary>
        public Node InfoPopups { get { return _infoPopups; } }

        public BitmapTextNode LoyaltyPointsText_2 { get { return _loyaltyPointsText_2; } }

        public BitmapTextNode LoyaltyPointsText_1 { get { return _loyaltyPointsText_1; } }

        public BitmapTextNode LoyaltyPointsText_0 { get { return _loyaltyPointsText_0; } }

        public TtfTextNode NewBoosterTimerText { get { return _newBoosterTimerText; } }

        public TtfTextNode RechargeText { get { return _rechargeText; } }

        /// <summary>
        /// Only the price text is exposed, not the buy button around it. Its clicks reach callers
        /// through BuyBoosterBtn_2Clicked.
        /// </summary>
        public BitmapTextNode BuyBoosterBtn_2PriceText { get { return _buyBoosterBtn_2PriceText; } }

        public BitmapTextNode BuyBoosterBtn_1PriceText { get { return _buyBoosterBtn_1PriceText; } }

        public BitmapTextNode BuyBoosterCount_2 { get { return _buyBoosterCount_2; } }

        public BitmapTextNode BuyBoosterCount_1 { get { return _buyBoosterCount_1; } }

        public BitmapTextNode BuyBoosterCount_0 { get { return _buyBoosterCount_0; } }

        public BitmapTextNode BuyBoosterBtn_0PriceText { get { return _buyBoosterBtn_0PriceText; } }

        /// <summary>
        /// Exposed as a plain Node. Callers attach their own handling to it.
        /// </summary>
        public Node OverTouch { get { return _overTouch; } }

        public Node InfoPopupsTouch { get { return _infoPopupsTouch; } }

        /// <summary>
        /// Gives access to the whole current player subtree, including nodes that have no accessor
        /// of their own.
        /// </summary>
        public Node CurrentPlayer { get { return _currentPlayer; } }

        public Node Content { get { return _content; } }

        public Node ContentTutorialBoosterPlayer { get { return _contentTutorialBoosterPlayer; } }

        public Node ContentTutorialBoosterPlayerTouch { get { return _contentTutorialBoosterPlayerTouch; } }

        /// <summary>
        /// Exposes the indicator's parent. Its place and place_minimized texts stay protected.
        /// </summary>
        public Node ContentPlaceIndicatorStates { get { return _contentPlaceIndicatorStates; } }

        public BitmapTextNode WinTextwin { get { return _winTextwin; } }

        public Node BoosterFeatureStates { get { return _boosterFeatureStates; } }

        /// <summary>
        /// One of the two buttons exposed directly, along with MinimizeBtn. Callers can reach its
        /// node while still getting clicks through BoosterBtnClicked.
        /// </summary>
        public ButtonNode BoosterBtn { get { return _boosterBtn; } }

        /// <summary>
        /// The same node that the TutorialBoosterTop_* wrappers send to. Its close button stays
        /// protected.
        /// </summary>
        public Node TutorialBoosterTop { get { return _tutorialBoosterTop; } }

        public Node TutorialBoosterTopTouch { get { return _tutorialBoosterTopTouch; } }

        public BitmapTextNode BoosterCount { get { return _boosterCount; } }

        /// <summary>
        /// Callers can set the bar through this accessor. Nothing in this class writes to it.
        /// </summary>
        public ProgressBarNode BoosterProgress { get { return _boosterProgress; } }

        /// <summary>
        /// The booster button's timer text. The prize pool's timer text, bound under a different
        /// parent, has no accessor.
        /// </summary>
        public BitmapTextNode BoosterBtntimerColorstimer { get { return _boosterBtntimerColorstimer; } }

        /// <summary>
        /// Exposes the node that receives the two panel_minimize_* events.
        /// </summary>
        public Node Panel_minimize { get { return _panel_minimize; } }

        public Node Panel_player { get { return _panel_player; } }

        /// <summary>
        /// Exposed alongside its minimizeBtnClicked event and its two state wrappers.
        /// </summary>
        public ButtonNode MinimizeBtn { get { return _minimizeBtn; } }

        #endregion

        #region UI Events

        /// <summary>
        /// Raised on the thread that delivers the button's Clicked event. No marshalling happens
        /// here.
        /// </summary>
        public event Action BuyBoosterBtn_2Clicked;

        /// <summary>
        /// Raised from OnBuyBoosterBtn_1Clicked, which the constructor attaches to
        /// BuyBoosterBtn_1.Clicked.
        /// </summary>
        public event Action BuyBoosterBtn_1Clicked;

        public event Action BuyBoosterBtn_0Clicked;

        /// <summary>
        /// Raised only for the CloseBtn under InfoPopups. The other two CloseBtn nodes go to the
        /// private delegates instead.
        /// </summary>
        public event Action InfoPopupsCloseBtnClicked;

        public event Action CancelBtnClicked;

        /// <summary>
        /// The accept and cancel buttons both sit under InfoPopups and report separately. Neither
        /// sends a state event by itself.
        /// </summary>
        public event Action AcceptBtnClicked;

        /// <summary>
        /// Raised for the button nested under BoosterFeatureStates in the current player's content.
        /// </summary>
        public event Action BoosterBtnClicked;

        /// <summary>
        /// These two are plain private delegates, not events. Code outside this class cannot attach
        /// to them, so the matching trigger methods below raise them only if this class assigns
        /// them.
        /// </summary>
        private Action TutorialBoosterTopCloseBtnClicked;

        /// <summary>
        /// Fed by the CloseBtn under ContestFeatureTutorial.
        /// </summary>
        private Action ContestFeatureTutorialCloseBtnClicked;

        /// <summary>
        /// Lower-case name kept so it matches the minimizeBtn node name and its trigger method
        /// OnminimizeBtnClicked.
        /// </summary>
        public event Action minimizeBtnClicked;

        #endregion

        #region Constructor and Initialization

        /// <summary>
        /// One shared logger for all instances. Trace covers lifecycle calls, Info covers each
        /// click and each state event sent.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ContestsContestsViewBase");

        /// <summary>
        /// The root becomes this node's only child here, and this node takes over the root's
        /// bounding rectangle. The rectangle is copied before InitializeComponent runs. If a lookup
        /// then throws, the constructor fails with the root already attached.
        /// </summary>
        public ContestsContestsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Logged before any lookup, so a verification failure shows up right after this trace
            // line.
            Log.Trace("Constructor");

            // Copied once. Later changes to the root's rectangle are not carried over by this
            // class.
            BoundingRect = root.BoundingRect;
            // Attached before the lookups. The searches start from root, not from this node, so
            // this order is not needed for them to succeed.
            AddChild(root);
            // A null root never gets this far, because the base constructor call reads root.Game
            // first. Any exception here leaves this node partly bound.
            InitializeComponent(root);
        }

        /// <summary>
        /// No work of its own beyond logging. All binding already happened in the constructor, so
        /// the fields are set before initialization begins.
        /// </summary>
        protected override void OnInitialize()
        {
            // The fields are already bound by this point, so subclass overrides of OnInitialize
            // can use them.
            Log.Trace("OnInitialize");

            // Called after logging, so the trace line comes before any base-class initialization
            // work.
            base.OnInitialize();
        }

        /// <summary>
        /// Does not unhook button handlers. That happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Only logs. Bound fields and attached handlers remain in place after this returns.
            Log.Trace("OnDeinitialize");

            // The base deinitialization runs last, after the trace line.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Binds every field in tree order and then wires the button handlers. The root must be a
        /// ScreenAlignmentNode, or the cast throws InvalidCastException before any lookup. Each
        /// lookup searches under its already-found parent, so a parent must be bound before its
        /// children. Reordering the steps would dereference a null parent. The first missing or
        /// wrongly typed node throws ViewVerificationException naming the field. Any lookups after
        /// it never run, and no Clicked handler is attached, because wiring comes last.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;

            _contest = _root.BfSearch<Node>("contest");
            if (_contest == null)
                throw new ViewVerificationException("Can not find field _contest");

            _infoPopups = _contest.BfSearch<Node>("InfoPopups");
            if (_infoPopups == null)
                throw new ViewVerificationException("Can not find field _infoPopups");

            _loyaltyPointsText_2 = _infoPopups.BfSearch<BitmapTextNode>("LoyaltyPointsText_2");
            if (_loyaltyPointsText_2 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_2");

            _loyaltyPointsText_1 = _infoPopups.BfSearch<BitmapTextNode>("LoyaltyPointsText_1");
            if (_loyaltyPointsText_1 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_1");

            _loyaltyPointsText_0 = _infoPopups.BfSearch<BitmapTextNode>("LoyaltyPointsText_0");
            if (_loyaltyPointsText_0 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_0");

            _newBoosterTimerText = _infoPopups.BfSearch<TtfTextNode>("NewBoosterTimerText");
            if (_newBoosterTimerText == null)
                throw new ViewVerificationException("Can not find field _newBoosterTimerText");

            _rechargeText = _infoPopups.BfSearch<TtfTextNode>("RechargeText");
            if (_rechargeText == null)
                throw new ViewVerificationException("Can not find field _rechargeText");

            _buyBoosterBtn_2 = _infoPopups.BfSearch<ButtonNode>("BuyBoosterBtn_2");
            if (_buyBoosterBtn_2 == null)
                throw new ViewVerificationException("Can not find field _buyBoosterBtn_2");

            _buyBoosterBtn_2PriceText = _buyBoosterBtn_2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyBoosterBtn_2PriceText == null)
                throw new ViewVerificationException("Can not find field _buyBoosterBtn_2PriceText");

            _buyBoosterBtn_1 = _infoPopups.BfSearch<ButtonNode>("BuyBoosterBtn_1");
            if (_buyBoosterBtn_1 == null)
                throw new ViewVerificationException("Can not find field _buyBoosterBtn_1");

            _buyBoosterBtn_1PriceText = _buyBoosterBtn_1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyBoosterBtn_1PriceText == null)
                throw new ViewVerificationException("Can not find field _buyBoosterBtn_1PriceText");

            _buyBoosterCounts = _infoPopups.BfSearch<Node>("BuyBoosterCounts");
            if (_buyBoosterCounts == null)
                throw new ViewVerificationException("Can not find field _buyBoosterCounts");

            _buyBoosterCount_2 = _buyBoosterCounts.BfSearch<BitmapTextNode>("BuyBoosterCount_2");
            if (_buyBoosterCount_2 == null)
                throw new ViewVerificationException("Can not find field _buyBoosterCount_2");

            _buyBoosterCount_1 = _buyBoosterCounts.BfSearch<BitmapTextNode>("BuyBoosterCount_1");
            if (_buyBoosterCount_1 == null)
                throw new ViewVerificationException("Can not find field _buyBoosterCount_1");

            _buyBoosterCount_0 = _buyBoosterCounts.BfSearch<BitmapTextNode>("BuyBoosterCount_0");
            if (_buyBoosterCount_0 == null)
                throw new ViewVerificationException("Can not find field _buyBoosterCount_0");

            _buyBoosterBtn_0 = _infoPopups.BfSearch<ButtonNode>("BuyBoosterBtn_0");
            if (_buyBoosterBtn_0 == null)
                throw new ViewVerificationException("Can not find field _buyBoosterBtn_0");

            _buyBoosterBtn_0PriceText = _buyBoosterBtn_0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyBoosterBtn_0PriceText == null)
                throw new ViewVerificationException("Can not find field _buyBoosterBtn_0PriceText");

            _endBoosterTimerText = _infoPopups.BfSearch<BitmapTextNode>("EndBoosterTimerText");
            if (_endBoosterTimerText == null)
                throw new ViewVerificationException("Can not find field _endBoosterTimerText");

            _infoPopupsCloseBtn = _infoPopups.BfSearch<ButtonNode>("CloseBtn");
            if (_infoPopupsCloseBtn == null)
                throw new ViewVerificationException("Can not find field _infoPopupsCloseBtn");

            _cancelBtn = _infoPopups.BfSearch<ButtonNode>("CancelBtn");
            if (_cancelBtn == null)
                throw new ViewVerificationException("Can not find field _cancelBtn");

            _overTouch = _infoPopups.BfSearch<Node>("OverTouch");
            if (_overTouch == null)
                throw new ViewVerificationException("Can not find field _overTouch");

            _acceptBtn = _infoPopups.BfSearch<ButtonNode>("AcceptBtn");
            if (_acceptBtn == null)
                throw new ViewVerificationException("Can not find field _acceptBtn");

            _infoPopupsTouch = _infoPopups.BfSearch<Node>("Touch");
            if (_infoPopupsTouch == null)
                throw new ViewVerificationException("Can not find field _infoPopupsTouch");

            _playerPosition = _contest.BfSearch<Node>("playerPosition");
            if (_playerPosition == null)
                throw new ViewVerificationException("Can not find field _playerPosition");

            _currentPlayer = _playerPosition.BfSearch<Node>("currentPlayer");
            if (_currentPlayer == null)
                throw new ViewVerificationException("Can not find field _currentPlayer");

            _changePlaceAnimation = _currentPlayer.BfSearch<Node>("ChangePlaceAnimation");
            if (_changePlaceAnimation == null)
                throw new ViewVerificationException("Can not find field _changePlaceAnimation");

            _content = _currentPlayer.BfSearch<Node>("content");
            if (_content == null)
                throw new ViewVerificationException("Can not find field _content");

            _contenttextStates = _content.BfSearch<Node>("textStates");
            if (_contenttextStates == null)
                throw new ViewVerificationException("Can not find field _contenttextStates");

            _contenttextStatesFeatureMultiplierAndPercent = _contenttextStates.BfSearch<BitmapTextNode>("FeatureMultiplierAndPercent");
            if (_contenttextStatesFeatureMultiplierAndPercent == null)
                throw new ViewVerificationException("Can not find field _contenttextStatesFeatureMultiplierAndPercent");

            _contentTutorialBoosterPlayer = _content.BfSearch<Node>("TutorialBoosterPlayer");
            if (_contentTutorialBoosterPlayer == null)
                throw new ViewVerificationException("Can not find field _contentTutorialBoosterPlayer");

            _contentTutorialBoosterPlayerTouch = _contentTutorialBoosterPlayer.BfSearch<Node>("Touch");
            if (_contentTutorialBoosterPlayerTouch == null)
                throw new ViewVerificationException("Can not find field _contentTutorialBoosterPlayerTouch");

            _contentActiveBooster = _content.BfSearch<Node>("ActiveBooster");
            if (_contentActiveBooster == null)
                throw new ViewVerificationException("Can not find field _contentActiveBooster");

            _contentavatar = _content.BfSearch<Node>("avatar");
            if (_contentavatar == null)
                throw new ViewVerificationException("Can not find field _contentavatar");

            _contentPlaceIndicatorStates = _content.BfSearch<Node>("PlaceIndicatorStates");
            if (_contentPlaceIndicatorStates == null)
                throw new ViewVerificationException("Can not find field _contentPlaceIndicatorStates");

            _contentPlaceIndicatorStatesplace = _contentPlaceIndicatorStates.BfSearch<BitmapTextNode>("place");
            if (_contentPlaceIndicatorStatesplace == null)
                throw new ViewVerificationException("Can not find field _contentPlaceIndicatorStatesplace");

            _contentPlaceIndicatorStatesplace_minimized = _contentPlaceIndicatorStates.BfSearch<BitmapTextNode>("place_minimized");
            if (_contentPlaceIndicatorStatesplace_minimized == null)
                throw new ViewVerificationException("Can not find field _contentPlaceIndicatorStatesplace_minimized");

            _join_merge = _content.BfSearch<Node>("join_merge");
            if (_join_merge == null)
                throw new ViewVerificationException("Can not find field _join_merge");

            _contentpts = _content.BfSearch<BitmapTextNode>("pts");
            if (_contentpts == null)
                throw new ViewVerificationException("Can not find field _contentpts");

            _winText = _content.BfSearch<Node>("winText");
            if (_winText == null)
                throw new ViewVerificationException("Can not find field _winText");

            _winTextwin = _winText.BfSearch<BitmapTextNode>("win");
            if (_winTextwin == null)
                throw new ViewVerificationException("Can not find field _winTextwin");

            _boosterFeatureStates = _content.BfSearch<Node>("BoosterFeatureStates");
            if (_boosterFeatureStates == null)
                throw new ViewVerificationException("Can not find field _boosterFeatureStates");

            _boosterBtn = _boosterFeatureStates.BfSearch<ButtonNode>("BoosterBtn");
            if (_boosterBtn == null)
                throw new ViewVerificationException("Can not find field _boosterBtn");

            _tutorialBoosterTop = _boosterBtn.BfSearch<Node>("TutorialBoosterTop");
            if (_tutorialBoosterTop == null)
                throw new ViewVerificationException("Can not find field _tutorialBoosterTop");

            _tutorialBoosterTopCloseBtn = _tutorialBoosterTop.BfSearch<ButtonNode>("CloseBtn");
            if (_tutorialBoosterTopCloseBtn == null)
                throw new ViewVerificationException("Can not find field _tutorialBoosterTopCloseBtn");

            _tutorialBoosterTopTouch = _tutorialBoosterTop.BfSearch<Node>("Touch");
            if (_tutorialBoosterTopTouch == null)
                throw new ViewVerificationException("Can not find field _tutorialBoosterTopTouch");

            _boosterCount = _boosterBtn.BfSearch<BitmapTextNode>("BoosterCount");
            if (_boosterCount == null)
                throw new ViewVerificationException("Can not find field _boosterCount");

            _boosterProgress = _boosterBtn.BfSearch<ProgressBarNode>("BoosterProgress");
            if (_boosterProgress == null)
                throw new ViewVerificationException("Can not find field _boosterProgress");

            _boosterBtntimerColors = _boosterBtn.BfSearch<Node>("timerColors");
            if (_boosterBtntimerColors == null)
                throw new ViewVerificationException("Can not find field _boosterBtntimerColors");

            _boosterBtntimerColorstimer = _boosterBtntimerColors.BfSearch<BitmapTextNode>("timer");
            if (_boosterBtntimerColorstimer == null)
                throw new ViewVerificationException("Can not find field _boosterBtntimerColorstimer");

            _panel_minimize = _currentPlayer.BfSearch<Node>("panel_minimize");
            if (_panel_minimize == null)
                throw new ViewVerificationException("Can not find field _panel_minimize");

            _panel_player = _currentPlayer.BfSearch<Node>("panel_player");
            if (_panel_player == null)
                throw new ViewVerificationException("Can not find field _panel_player");

            _contestFeatureTutorial = _panel_player.BfSearch<Node>("ContestFeatureTutorial");
            if (_contestFeatureTutorial == null)
                throw new ViewVerificationException("Can not find field _contestFeatureTutorial");

            _contestFeatureTutorialCloseBtn = _contestFeatureTutorial.BfSearch<ButtonNode>("CloseBtn");
            if (_contestFeatureTutorialCloseBtn == null)
                throw new ViewVerificationException("Can not find field _contestFeatureTutorialCloseBtn");

            _contestFeatureTutorialTouch = _contestFeatureTutorial.BfSearch<Node>("Touch");
            if (_contestFeatureTutorialTouch == null)
                throw new ViewVerificationException("Can not find field _contestFeatureTutorialTouch");

            _player_0 = _playerPosition.BfSearch<Node>("player_0");
            if (_player_0 == null)
                throw new ViewVerificationException("Can not find field _player_0");

            _player_0team_name_0 = _player_0.BfSearch<MultilineBitmapTextNode>("team_name_0");
            if (_player_0team_name_0 == null)
                throw new ViewVerificationException("Can not find field _player_0team_name_0");

            _player_0TutorialBoosterPlayer = _player_0.BfSearch<Node>("TutorialBoosterPlayer");
            if (_player_0TutorialBoosterPlayer == null)
                throw new ViewVerificationException("Can not find field _player_0TutorialBoosterPlayer");

            _player_0TutorialBoosterPlayerTouch = _player_0TutorialBoosterPlayer.BfSearch<Node>("Touch");
            if (_player_0TutorialBoosterPlayerTouch == null)
                throw new ViewVerificationException("Can not find field _player_0TutorialBoosterPlayerTouch");

            _player_0ActiveBooster = _player_0.BfSearch<Node>("ActiveBooster");
            if (_player_0ActiveBooster == null)
                throw new ViewVerificationException("Can not find field _player_0ActiveBooster");

            _player_0avatar = _player_0.BfSearch<Node>("avatar");
            if (_player_0avatar == null)
                throw new ViewVerificationException("Can not find field _player_0avatar");

            _player_0team_name_1 = _player_0.BfSearch<MultilineBitmapTextNode>("team_name_1");
            if (_player_0team_name_1 == null)
                throw new ViewVerificationException("Can not find field _player_0team_name_1");

            _player_0PlaceIndicatorStates = _player_0.BfSearch<Node>("PlaceIndicatorStates");
            if (_player_0PlaceIndicatorStates == null)
                throw new ViewVerificationException("Can not find field _player_0PlaceIndicatorStates");

            _player_0PlaceIndicatorStatesplace = _player_0PlaceIndicatorStates.BfSearch<BitmapTextNode>("place");
            if (_player_0PlaceIndicatorStatesplace == null)
                throw new ViewVerificationException("Can not find field _player_0PlaceIndicatorStatesplace");

            _player_0PlaceIndicatorStatesplace_minimized = _player_0PlaceIndicatorStates.BfSearch<BitmapTextNode>("place_minimized");
            if (_player_0PlaceIndicatorStatesplace_minimized == null)
                throw new ViewVerificationException("Can not find field _player_0PlaceIndicatorStatesplace_minimized");

            _player_0textStates = _player_0.BfSearch<Node>("textStates");
            if (_player_0textStates == null)
                throw new ViewVerificationException("Can not find field _player_0textStates");

            _player_0textStatesFeatureMultiplierAndPercent = _player_0textStates.BfSearch<BitmapTextNode>("FeatureMultiplierAndPercent");
            if (_player_0textStatesFeatureMultiplierAndPercent == null)
                throw new ViewVerificationException("Can not find field _player_0textStatesFeatureMultiplierAndPercent");

            _player_0teamProgress_1 = _player_0.BfSearch<ProgressBarNode>("teamProgress_1");
            if (_player_0teamProgress_1 == null)
                throw new ViewVerificationException("Can not find field _player_0teamProgress_1");

            _player_0teamProgress_1team_percent_1 = _player_0teamProgress_1.BfSearch<BitmapTextNode>("team_percent_1");
            if (_player_0teamProgress_1team_percent_1 == null)
                throw new ViewVerificationException("Can not find field _player_0teamProgress_1team_percent_1");

            _player_0teamProgress_0 = _player_0.BfSearch<ProgressBarNode>("teamProgress_0");
            if (_player_0teamProgress_0 == null)
                throw new ViewVerificationException("Can not find field _player_0teamProgress_0");

            _player_0teamProgress_0team_percent_0 = _player_0teamProgress_0.BfSearch<BitmapTextNode>("team_percent_0");
            if (_player_0teamProgress_0team_percent_0 == null)
                throw new ViewVerificationException("Can not find field _player_0teamProgress_0team_percent_0");

            _player_1 = _playerPosition.BfSearch<Node>("player_1");
            if (_player_1 == null)
                throw new ViewVerificationException("Can not find field _player_1");

            _player_1team_name_0 = _player_1.BfSearch<MultilineBitmapTextNode>("team_name_0");
            if (_player_1team_name_0 == null)
                throw new ViewVerificationException("Can not find field _player_1team_name_0");

            _player_1TutorialBoosterPlayer = _player_1.BfSearch<Node>("TutorialBoosterPlayer");
            if (_player_1TutorialBoosterPlayer == null)
                throw new ViewVerificationException("Can not find field _player_1TutorialBoosterPlayer");

            _player_1TutorialBoosterPlayerTouch = _player_1TutorialBoosterPlayer.BfSearch<Node>("Touch");
            if (_player_1TutorialBoosterPlayerTouch == null)
                throw new ViewVerificationException("Can not find field _player_1TutorialBoosterPlayerTouch");

            _player_1ActiveBooster = _player_1.BfSearch<Node>("ActiveBooster");
            if (_player_1ActiveBooster == null)
                throw new ViewVerificationException("Can not find field _player_1ActiveBooster");

            _player_1avatar = _player_1.BfSearch<Node>("avatar");
            if (_player_1avatar == null)
                throw new ViewVerificationException("Can not find field _player_1avatar");

            _player_1team_name_1 = _player_1.BfSearch<MultilineBitmapTextNode>("team_name_1");
            if (_player_1team_name_1 == null)
                throw new ViewVerificationException("Can not find field _player_1team_name_1");

            _player_1PlaceIndicatorStates = _player_1.BfSearch<Node>("PlaceIndicatorStates");
            if (_player_1PlaceIndicatorStates == null)
                throw new ViewVerificationException("Can not find field _player_1PlaceIndicatorStates");

            _player_1PlaceIndicatorStatesplace = _player_1PlaceIndicatorStates.BfSearch<BitmapTextNode>("place");
            if (_player_1PlaceIndicatorStatesplace == null)
                throw new ViewVerificationException("Can not find field _player_1PlaceIndicatorStatesplace");

            _player_1PlaceIndicatorStatesplace_minimized = _player_1PlaceIndicatorStates.BfSearch<BitmapTextNode>("place_minimized");
            if (_player_1PlaceIndicatorStatesplace_minimized == null)
                throw new ViewVerificationException("Can not find field _player_1PlaceIndicatorStatesplace_minimized");

            _player_1textStates = _player_1.BfSearch<Node>("textStates");
            if (_player_1textStates == null)
                throw new ViewVerificationException("Can not find field _player_1textStates");

            _player_1textStatesFeatureMultiplierAndPercent = _player_1textStates.BfSearch<BitmapTextNode>("FeatureMultiplierAndPercent");
            if (_player_1textStatesFeatureMultiplierAndPercent == null)
                throw new ViewVerificationException("Can not find field _player_1textStatesFeatureMultiplierAndPercent");

            _player_1teamProgress_1 = _player_1.BfSearch<ProgressBarNode>("teamProgress_1");
            if (_player_1teamProgress_1 == null)
                throw new ViewVerificationException("Can not find field _player_1teamProgress_1");

            _player_1teamProgress_1team_percent_1 = _player_1teamProgress_1.BfSearch<BitmapTextNode>("team_percent_1");
            if (_player_1teamProgress_1team_percent_1 == null)
                throw new ViewVerificationException("Can not find field _player_1teamProgress_1team_percent_1");

            _player_1teamProgress_0 = _player_1.BfSearch<ProgressBarNode>("teamProgress_0");
            if (_player_1teamProgress_0 == null)
                throw new ViewVerificationException("Can not find field _player_1teamProgress_0");

            _player_1teamProgress_0team_percent_0 = _player_1teamProgress_0.BfSearch<BitmapTextNode>("team_percent_0");
            if (_player_1teamProgress_0team_percent_0 == null)
                throw new ViewVerificationException("Can not find field _player_1teamProgress_0team_percent_0");

            _prizePoolPanel = _contest.BfSearch<Node>("prizePoolPanel");
            if (_prizePoolPanel == null)
                throw new ViewVerificationException("Can not find field _prizePoolPanel");

            _prizePoolPaneltimerColors = _prizePoolPanel.BfSearch<Node>("timerColors");
            if (_prizePoolPaneltimerColors == null)
                throw new ViewVerificationException("Can not find field _prizePoolPaneltimerColors");

            _prizePoolPaneltimerColorstimer = _prizePoolPaneltimerColors.BfSearch<BitmapTextNode>("timer");
            if (_prizePoolPaneltimerColorstimer == null)
                throw new ViewVerificationException("Can not find field _prizePoolPaneltimerColorstimer");

            _prizePool = _prizePoolPanel.BfSearch<BitmapTextNode>("prizePool");
            if (_prizePool == null)
                throw new ViewVerificationException("Can not find field _prizePool");

            _minimizeBtn = _contest.BfSearch<ButtonNode>("minimizeBtn");
            if (_minimizeBtn == null)
                throw new ViewVerificationException("Can not find field _minimizeBtn");

            _panelBottom = _contest.BfSearch<Node>("panelBottom");
            if (_panelBottom == null)
                throw new ViewVerificationException("Can not find field _panelBottom");

            _winners = _panelBottom.BfSearch<BitmapTextNode>("winners");
            if (_winners == null)
                throw new ViewVerificationException("Can not find field _winners");

            _players = _panelBottom.BfSearch<BitmapTextNode>("players");
            if (_players == null)
                throw new ViewVerificationException("Can not find field _players");

            _buyBoosterBtn_2.Clicked += OnBuyBoosterBtn_2Clicked;
            _buyBoosterBtn_1.Clicked += OnBuyBoosterBtn_1Clicked;
            _buyBoosterBtn_0.Clicked += OnBuyBoosterBtn_0Clicked;
            _infoPopupsCloseBtn.Clicked += OnInfoPopupsCloseBtnClicked;
            _cancelBtn.Clicked += OnCancelBtnClicked;
            _acceptBtn.Clicked += OnAcceptBtnClicked;
            _boosterBtn.Clicked += OnBoosterBtnClicked;
            _tutorialBoosterTopCloseBtn.Clicked += OnTutorialBoosterTopCloseBtnClicked;
            _contestFeatureTutorialCloseBtn.Clicked += OnContestFeatureTutorialCloseBtnClicked;
            _minimizeBtn.Clicked += OnminimizeBtnClicked;
        }

        #endregion

        #region State Machines Wrappers

        /// <summary>
        /// The wrappers below share one pattern. Each writes the log line right away on the calling
        /// thread, then queues the SendEvent onto the game's context via MarshalAsync. They return
        /// before the event reaches the state machine. A caller cannot assume the node has changed
        /// state when the call returns, and the log line can appear well before the transition. The
        /// event name must match a transition defined on that node's state machine. The same name
        /// on different nodes means different things: "minimize" here goes to the contest node,
        /// while content_minimize sends it to the content node.
        /// </summary>
        public void contest_minimize() {
            // The log line records the request, not its delivery.
            Log.Info("Sending event contest minimize");
            // The lambda reads _contest when the queued action runs, not when this method is
            // called, so it uses whatever the field holds at that moment.
            ContextMarshaller.MarshalAsync (Game, 
				() => _contest.StateMachine.SendEvent (new ParamEvent<string> ("minimize")));
        }

        /// <summary>
        /// The opposite of contest_minimize on the same node. Which one wins depends on the order
        /// the queued actions run.
        /// </summary>
        public void contest_maximize() {
            Log.Info("Sending event contest maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _contest.StateMachine.SendEvent (new ParamEvent<string> ("maximize")));
        }

        /// <summary>
        /// The contest node's multiplier event. The content node has its own content_multiplier_*
        /// and multiplier_minimize_no_booster events.
        /// </summary>
        public void contest_multiplier_minimize() {
            Log.Info("Sending event contest multiplier_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _contest.StateMachine.SendEvent (new ParamEvent<string> ("multiplier_minimize")));
        }

        /// <summary>
        /// Paired with contest_multiplier_minimize, and sent to the same contest state machine.
        /// </summary>
        public void contest_multiplier_maximize() {
            Log.Info("Sending event contest multiplier_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _contest.StateMachine.SendEvent (new ParamEvent<string> ("multiplier_maximize")));
        }

        /// <summary>
        /// The same event name also exists on content, through content_join_minimize. Each call
        /// reaches only one node.
        /// </summary>
        public void contest_join_minimize() {
            Log.Info("Sending event contest join_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _contest.StateMachine.SendEvent (new ParamEvent<string> ("join_minimize")));
        }

        /// <summary>
        /// Like contest_join_minimize, this affects only the contest node. Content needs its own
        /// call.
        /// </summary>
        public void contest_join_maximize() {
            Log.Info("Sending event contest join_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _contest.StateMachine.SendEvent (new ParamEvent<string> ("join_maximize")));
        }

        /// <summary>
        /// Targets the InfoPopups node itself. The buy, accept and cancel buttons under it are not
        /// sent anything separately.
        /// </summary>
        public void InfoPopups_hide() {
            // Logged before queuing, so the popup may still be showing when this line appears.
            Log.Info("Sending event InfoPopups hide");
            // Only InfoPopups receives "hide" here. The three TutorialBoosterPlayer nodes each
            // have their own hide wrapper.
            ContextMarshaller.MarshalAsync (Game, 
				() => _infoPopups.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
        }

        /// <summary>
        /// The first, second and third placement events all go to the playerPosition state machine.
        /// Which of them applies is decided by the caller.
        /// </summary>
        public void playerPosition_third_maximize() {
            // Each placement is split into a maximize and a minimize event. A caller picks both
            // the place and the panel size.
            Log.Info("Sending event playerPosition third_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _playerPosition.StateMachine.SendEvent (new ParamEvent<string> ("third_maximize")));
        }

        /// <summary>
        /// Sent to the same playerPosition state machine as the other five placement events.
        /// </summary>
        public void playerPosition_third_minimize() {
            Log.Info("Sending event playerPosition third_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _playerPosition.StateMachine.SendEvent (new ParamEvent<string> ("third_minimize")));
        }

        /// <summary>
        /// Every wrapper creates a new ParamEvent for each call, so nothing is shared between
        /// sends.
        /// </summary>
        public void playerPosition_first_minimize() {
            Log.Info("Sending event playerPosition first_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _playerPosition.StateMachine.SendEvent (new ParamEvent<string> ("first_minimize")));
        }

        /// <summary>
        /// The second-place pair follows the same pattern as the first and third.
        /// </summary>
        public void playerPosition_second_minimize() {
            Log.Info("Sending event playerPosition second_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _playerPosition.StateMachine.SendEvent (new ParamEvent<string> ("second_minimize")));
        }

        /// <summary>
        /// Like the other placement events, it goes only to playerPosition and does not touch the
        /// current player's content.
        /// </summary>
        public void playerPosition_second_maximize() {
            Log.Info("Sending event playerPosition second_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _playerPosition.StateMachine.SendEvent (new ParamEvent<string> ("second_maximize")));
        }

        /// <summary>
        /// The maximize counterpart of playerPosition_first_minimize.
        /// </summary>
        public void playerPosition_first_maximize() {
            Log.Info("Sending event playerPosition first_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _playerPosition.StateMachine.SendEvent (new ParamEvent<string> ("first_maximize")));
        }

        /// <summary>
        /// Sent to the ChangePlaceAnimation node under currentPlayer, not to playerPosition, so it
        /// can run alongside a placement event.
        /// </summary>
        public void ChangePlaceAnimation_anim() {
            // Logged on the calling thread, while the animation event itself runs later on the
            // game's context.
            Log.Info("Sending event ChangePlaceAnimation anim");
            // "anim" is the only event this class sends to ChangePlaceAnimation.
            ContextMarshaller.MarshalAsync (Game, 
				() => _changePlaceAnimation.StateMachine.SendEvent (new ParamEvent<string> ("anim")));
        }

        /// <summary>
        /// The content wrappers from here on all address the content node under currentPlayer. The
        /// contest node has its own, separate minimize, maximize, join and multiplier events.
        /// </summary>
        public void content_join_maximize() {
            // Uses the same event name as contest_join_maximize, but sends it to the content node.
            Log.Info("Sending event content join_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("join_maximize")));
        }

        /// <summary>
        /// The content node's "minimize". The contest node's "minimize" is sent separately by
        /// contest_minimize.
        /// </summary>
        public void content_minimize() {
            Log.Info("Sending event content minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("minimize")));
        }

        /// <summary>
        /// Exists only on content. The closest counterpart on panel_minimize is
        /// panel_minimize_multiplier_no_booster.
        /// </summary>
        public void content_multiplier_minimize_no_booster() {
            Log.Info("Sending event content multiplier_minimize_no_booster");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("multiplier_minimize_no_booster")));
        }

        /// <summary>
        /// The team_contest_* events form a second set of minimize, maximize and join events on
        /// content, separate from the plain ones.
        /// </summary>
        public void content_team_contest_minimize() {
            Log.Info("Sending event content team_contest_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("team_contest_minimize")));
        }

        /// <summary>
        /// Paired with content_team_contest_minimize on the same state machine.
        /// </summary>
        public void content_team_contest_maximize() {
            Log.Info("Sending event content team_contest_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("team_contest_maximize")));
        }

        /// <summary>
        /// The join variant of team_contest_maximize.
        /// </summary>
        public void content_team_contest_join_maximize() {
            Log.Info("Sending event content team_contest_join_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("team_contest_join_maximize")));
        }

        /// <summary>
        /// The event name itself starts with "content_", which is why the method name repeats the
        /// word.
        /// </summary>
        public void content_content_multiplier_minimize() {
            // The event string carries the "content_" prefix. Dropping it from the string would
            // send a different event name.
            Log.Info("Sending event content content_multiplier_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("content_multiplier_minimize")));
        }

        /// <summary>
        /// The content node's "maximize", independent of contest_maximize.
        /// </summary>
        public void content_maximize() {
            Log.Info("Sending event content maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("maximize")));
        }

        /// <summary>
        /// Paired with content_join_maximize.
        /// </summary>
        public void content_join_minimize() {
            Log.Info("Sending event content join_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("join_minimize")));
        }

        /// <summary>
        /// Paired with content_content_multiplier_minimize. Both event strings start with
        /// "content_".
        /// </summary>
        public void content_content_multiplier_maximize() {
            Log.Info("Sending event content content_multiplier_maximize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("content_multiplier_maximize")));
        }

        /// <summary>
        /// The last of the eleven content wrappers.
        /// </summary>
        public void content_team_contest_join_minimize() {
            Log.Info("Sending event content team_contest_join_minimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _content.StateMachine.SendEvent (new ParamEvent<string> ("team_contest_join_minimize")));
        }

        /// <summary>
        /// Each TutorialBoosterPlayer hide targets one instance only. The current player's,
        /// player_0's and player_1's tutorials are separate nodes and must each be hidden on their
        /// own.
        /// </summary>
        public void contentTutorialBoosterPlayer_hide() {
            // Addresses only the tutorial under the current player's content. The two player rows
            // need their own wrappers.
            Log.Info("Sending event contentTutorialBoosterPlayer hide");
            // The shared event name "hide" means nothing beyond what each node's own state machine
            // defines.
            ContextMarshaller.MarshalAsync (Game, 
				() => _contentTutorialBoosterPlayer.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
        }

        /// <summary>
        /// The toast events all target the TutorialBoosterTop node nested inside BoosterBtn. Its
        /// visibility therefore also depends on the booster button's subtree.
        /// </summary>
        public void TutorialBoosterTop_toastCloseToTop() {
            // The first of seven events sent to TutorialBoosterTop, six of them toasts.
            Log.Info("Sending event TutorialBoosterTop toastCloseToTop");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("toastCloseToTop")));
        }

        /// <summary>
        /// Sent to the same node as the other toasts. Which toast shows depends on the event the
        /// caller chose.
        /// </summary>
        public void TutorialBoosterTop_toastBoosterEnded() {
            Log.Info("Sending event TutorialBoosterTop toastBoosterEnded");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("toastBoosterEnded")));
        }

        /// <summary>
        /// Paired in naming with toastWinningTeam. Both go to TutorialBoosterTop.
        /// </summary>
        public void TutorialBoosterTop_toastLosingTeam() {
            Log.Info("Sending event TutorialBoosterTop toastLosingTeam");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("toastLosingTeam")));
        }

        /// <summary>
        /// The free variant of toastActivateBooster, sent as a separate event name.
        /// </summary>
        public void TutorialBoosterTop_toastActivateFreeBooster() {
            Log.Info("Sending event TutorialBoosterTop toastActivateFreeBooster");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("toastActivateFreeBooster")));
        }

        /// <summary>
        /// Sent to the same TutorialBoosterTop state machine as toastActivateFreeBooster.
        /// </summary>
        public void TutorialBoosterTop_toastActivateBooster() {
            Log.Info("Sending event TutorialBoosterTop toastActivateBooster");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("toastActivateBooster")));
        }

        /// <summary>
        /// Sent as its own event name to TutorialBoosterTop, like toastLosingTeam.
        /// </summary>
        public void TutorialBoosterTop_toastWinningTeam() {
            Log.Info("Sending event TutorialBoosterTop toastWinningTeam");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("toastWinningTeam")));
        }

        /// <summary>
        /// The only non-toast event for this node. It does not raise the private close-button
        /// delegate.
        /// </summary>
        public void TutorialBoosterTop_tutorialHide() {
            Log.Info("Sending event TutorialBoosterTop tutorialHide");
            ContextMarshaller.MarshalAsync (Game, 
				() => _tutorialBoosterTop.StateMachine.SendEvent (new ParamEvent<string> ("tutorialHide")));
        }

        /// <summary>
        /// The method name repeats "panel_minimize" because the node and the event name both start
        /// with it.
        /// </summary>
        public void panel_minimize_panel_minimize_multiplier_no_booster() {
            // The log line repeats the prefix, matching the event string.
            Log.Info("Sending event panel_minimize panel_minimize_multiplier_no_booster");
            // Goes to panel_minimize, not to content, though content has a similarly named
            // multiplier_minimize_no_booster event.
            ContextMarshaller.MarshalAsync (Game, 
				() => _panel_minimize.StateMachine.SendEvent (new ParamEvent<string> ("panel_minimize_multiplier_no_booster")));
        }

        /// <summary>
        /// The other panel_minimize event. The two are the only events this class sends to that
        /// node.
        /// </summary>
        public void panel_minimize_panel_minimize_default() {
            Log.Info("Sending event panel_minimize panel_minimize_default");
            ContextMarshaller.MarshalAsync (Game, 
				() => _panel_minimize.StateMachine.SendEvent (new ParamEvent<string> ("panel_minimize_default")));
        }

        /// <summary>
        /// Sent to the ContestFeatureTutorial node under panel_player. Its close button is wired
        /// separately in InitializeComponent.
        /// </summary>
        public void ContestFeatureTutorial_ContestFeatureTutorialHide() {
            // Hides the tutorial through its state machine. It does not raise
            // ContestFeatureTutorialCloseBtnClicked.
            Log.Info("Sending event ContestFeatureTutorial ContestFeatureTutorialHide");
            ContextMarshaller.MarshalAsync (Game, 
				() => _contestFeatureTutorial.StateMachine.SendEvent (new ParamEvent<string> ("ContestFeatureTutorialHide")));
        }

        /// <summary>
        /// Targets player_0's tutorial node only.
        /// </summary>
        public void player_0TutorialBoosterPlayer_hide() {
            Log.Info("Sending event player_0TutorialBoosterPlayer hide");
            ContextMarshaller.MarshalAsync (Game, 
				() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
        }

        /// <summary>
        /// Targets player_1's tutorial node only, with the same event name as the other two hide
        /// wrappers.
        /// </summary>
        public void player_1TutorialBoosterPlayer_hide() {
            Log.Info("Sending event player_1TutorialBoosterPlayer hide");
            ContextMarshaller.MarshalAsync (Game, 
				() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
        }

        /// <summary>
        /// Both minimizeBtn events go to the button's own state machine. They do not raise
        /// minimizeBtnClicked.
        /// </summary>
        public void minimizeBtn_upMinimize() {
            // Sends to the button's state machine. It runs apart from the Clicked path that feeds
            // OnminimizeBtnClicked.
            Log.Info("Sending event minimizeBtn upMinimize");
            ContextMarshaller.MarshalAsync (Game, 
				() => _minimizeBtn.StateMachine.SendEvent (new ParamEvent<string> ("upMinimize")));
        }

        /// <summary>
        /// Paired with upMinimize. Both events go to the same node.
        /// </summary>
        public void minimizeBtn_up() {
            Log.Info("Sending event minimizeBtn up");
            ContextMarshaller.MarshalAsync (Game, 
				() => _minimizeBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
        }

        /// <summary>
        /// The only event sent to panelBottom. The winners and players texts under it have no
        /// wrapper.
        /// </summary>
        public void panelBottom_show() {
            // Queued like every other wrapper, so the panel is not shown yet when this returns.
            Log.Info("Sending event panelBottom show");
            ContextMarshaller.MarshalAsync (Game, 
				() => _panelBottom.StateMachine.SendEvent (new ParamEvent<string> ("show")));
        }

        #endregion

        #region UI Event Trigger Methods

        /// <summary>
        /// The trigger methods below share one pattern. Each logs the click, then raises the
        /// matching delegate only when something is attached, so a click with no subscriber is just
        /// logged. They are virtual, so a subclass can override them to act on the click without
        /// subscribing, or to suppress the event by not calling base.
        /// </summary>
        protected virtual void OnBuyBoosterBtn_2Clicked()
        {
            // Logged whether or not a handler is attached.
            Log.Info("BuyBoosterBtn_2Clicked");

            // Every attached handler runs in the order it was attached. If one throws, the later
            // ones are skipped and the exception propagates back to where Clicked was raised.
            if (BuyBoosterBtn_2Clicked != null)
            {
                BuyBoosterBtn_2Clicked();
            }
        }

        /// <summary>
        /// Follows the same log-then-raise pattern as the other trigger methods.
        /// </summary>
        protected virtual void OnBuyBoosterBtn_1Clicked()
        {
            Log.Info("BuyBoosterBtn_1Clicked");

            // With no subscriber, the click is logged and dropped.
            if (BuyBoosterBtn_1Clicked != null)
            {
                BuyBoosterBtn_1Clicked();
            }
        }

        /// <summary>
        /// The handler attached to BuyBoosterBtn_0.Clicked in InitializeComponent.
        /// </summary>
        protected virtual void OnBuyBoosterBtn_0Clicked()
        {
            Log.Info("BuyBoosterBtn_0Clicked");

            if (BuyBoosterBtn_0Clicked != null)
            {
                BuyBoosterBtn_0Clicked();
            }
        }

        /// <summary>
        /// Handles the CloseBtn under InfoPopups. It does not send InfoPopups_hide, so a subscriber
        /// must do that if it is needed.
        /// </summary>
        protected virtual void OnInfoPopupsCloseBtnClicked()
        {
            Log.Info("InfoPopupsCloseBtnClicked");

            if (InfoPopupsCloseBtnClicked != null)
            {
                InfoPopupsCloseBtnClicked();
            }
        }

        /// <summary>
        /// Logs and raises CancelBtnClicked. No state event is sent for the cancel.
        /// </summary>
        protected virtual void OnCancelBtnClicked()
        {
            Log.Info("CancelBtnClicked");

            if (CancelBtnClicked != null)
            {
                CancelBtnClicked();
            }
        }

        /// <summary>
        /// Logs and raises AcceptBtnClicked, with no state change of its own.
        /// </summary>
        protected virtual void OnAcceptBtnClicked()
        {
            Log.Info("AcceptBtnClicked");

            if (AcceptBtnClicked != null)
            {
                AcceptBtnClicked();
            }
        }

        /// <summary>
        /// Clicks on the booster button only raise BoosterBtnClicked. Toasts and tutorial hides
        /// come from the wrappers.
        /// </summary>
        protected virtual void OnBoosterBtnClicked()
        {
            Log.Info("BoosterBtnClicked");

            if (BoosterBtnClicked != null)
            {
                BoosterBtnClicked();
            }
        }

        /// <summary>
        /// Raises the private delegate, so only what this class assigns to it runs.
        /// </summary>
        protected virtual void OnTutorialBoosterTopCloseBtnClicked()
        {
            // Logged even though the delegate is private.
            Log.Info("TutorialBoosterTopCloseBtnClicked");

            // The delegate is never assigned in this class, so only the log line runs unless an
            // override adds behaviour.
            if (TutorialBoosterTopCloseBtnClicked != null)
            {
                TutorialBoosterTopCloseBtnClicked();
            }
        }

        /// <summary>
        /// Raises the private delegate, so only what this class assigns to it runs.
        /// </summary>
        protected virtual void OnContestFeatureTutorialCloseBtnClicked()
        {
            // The log records the click. Hiding the tutorial is up to the
            // ContestFeatureTutorial_ContestFeatureTutorialHide wrapper.
            Log.Info("ContestFeatureTutorialCloseBtnClicked");

            // Same situation as the other private delegate: nothing here assigns it.
            if (ContestFeatureTutorialCloseBtnClicked != null)
            {
                ContestFeatureTutorialCloseBtnClicked();
            }
        }

        /// <summary>
        /// Raises minimizeBtnClicked only. The upMinimize and up state events must be sent
        /// separately.
        /// </summary>
        protected virtual void OnminimizeBtnClicked()
        {
            // Logged under the lower-case name, which matches the event.
            Log.Info("minimizeBtnClicked");

            if (minimizeBtnClicked != null)
            {
                minimizeBtnClicked();
            }
        }

        #endregion
		/// <summary>
		/// Unhooks exactly the handlers that InitializeComponent attached. Any new button wired
		/// there needs a matching removal here. Otherwise the button keeps a reference back to this
		/// view.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            // The disposing flag is not checked, so the same unhooking runs on both paths.
            Log.Trace("Dispose");

            // The null checks let Dispose run on a partly bound view, where a lookup threw and
            // later fields were never set. Removing a handler that was never attached has no
            // effect, which covers the case where a lookup threw before wiring.
            if (_buyBoosterBtn_2 != null)
            {
                // Handlers that outside code attached to this view's own events stay in place.
                // Only the view's handlers on its buttons are removed.
                _buyBoosterBtn_2.Clicked -= OnBuyBoosterBtn_2Clicked;
            }
            // Each removal is guarded on its own, so a null field skips just that one.
            if (_buyBoosterBtn_1 != null)
            {
                _buyBoosterBtn_1.Clicked -= OnBuyBoosterBtn_1Clicked;
            }
            if (_buyBoosterBtn_0 != null)
            {
                _buyBoosterBtn_0.Clicked -= OnBuyBoosterBtn_0Clicked;
            }
            // The InfoPopups close button is removed separately from the two other CloseBtn nodes.
            if (_infoPopupsCloseBtn != null)
            {
                _infoPopupsCloseBtn.Clicked -= OnInfoPopupsCloseBtnClicked;
            }
            if (_cancelBtn != null)
            {
                _cancelBtn.Clicked -= OnCancelBtnClicked;
            }
            if (_acceptBtn != null)
            {
                _acceptBtn.Clicked -= OnAcceptBtnClicked;
            }
            if (_boosterBtn != null)
            {
                _boosterBtn.Clicked -= OnBoosterBtnClicked;
            }
            // Handles the close button nested under the booster button's tutorial.
            if (_tutorialBoosterTopCloseBtn != null)
            {
                _tutorialBoosterTopCloseBtn.Clicked -= OnTutorialBoosterTopCloseBtnClicked;
            }
            // Handles the close button under panel_player's tutorial.
            if (_contestFeatureTutorialCloseBtn != null)
            {
                _contestFeatureTutorialCloseBtn.Clicked -= OnContestFeatureTutorialCloseBtnClicked;
            }
            if (_minimizeBtn != null)
            {
                // The tenth and last removal, matching the final line of wiring in
                // InitializeComponent.
                _minimizeBtn.Clicked -= OnminimizeBtnClicked;
            }

            // Runs last so the handlers are detached before the base class tears down the child
            // tree.
            base.Dispose(disposing);
        }

    }
}
