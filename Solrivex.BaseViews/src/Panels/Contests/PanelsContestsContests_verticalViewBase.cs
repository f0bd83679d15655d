/*
 * A screen view's scene-graph node that wraps a root node, keeps typed references to many of that
 * root's descendants, and exposes them through read-only properties and parameterless click
 * events. The constructor takes the root's Game and ContentManager, copies the root's bounds,
 * attaches the root as its only child and then passes it to InitializeComponent, which is where
 * the protected fields are expected to be given their values. Code outside or in a subclass reads
 * the nodes through the properties, and handlers subscribe to the events. The lifecycle overrides
 * only trace and defer to the base Node.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContests_verticalViewBase : Node
    {
        /// <summary>
        /// Holds the wrapped root as a ScreenAlignmentNode and is exposed as SceneRoot rather than
        /// Root. Like every field below, it is a reference type that stays null unless
        /// InitializeComponent assigns it, since the constructor body itself never writes these
        /// fields.
        /// </summary>
        protected ScreenAlignmentNode _root;
        /// <summary>
        /// The fields are protected so a subclass can reach and replace the nodes directly, while
        /// other callers only get the getter-only properties.
        /// </summary>
        protected Node _contest;
        protected Node _infoPopups;
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// The three loyalty point labels are numbered 2, 1, 0, matching the index suffix used by
        /// the booster buttons, prices and counts below, so tier n uses the same suffix across all
        /// of them.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsText_2;
        protected BitmapTextNode _loyaltyPointsText_1;
        protected BitmapTextNode _loyaltyPointsText_0;
        protected TtfTextNode _newBoosterTimerText;
        protected TtfTextNode _rechargeText;
        /// <summary>
        /// Each booster purchase button is declared next to its price label (BuyBoosterBtn_n with
        /// BuyBoosterBtn_nPriceText), and each button has a matching BuyBoosterBtn_nClicked event.
        /// </summary>
        protected ButtonNode _buyBoosterBtn_2;
        protected BitmapTextNode _buyBoosterBtn_2PriceText;
        protected ButtonNode _buyBoosterBtn_1;
        protected BitmapTextNode _buyBoosterBtn_1PriceText;
        /// <summary>
        /// BuyBoosterCounts is a separate container node, and the three count labels declared after
        /// it share the 0 to 2 suffixes with the buttons.
        /// </summary>
        protected Node _buyBoosterCounts;
        protected BitmapTextNode _buyBoosterCount_2;
        protected BitmapTextNode _buyBoosterCount_1;
        protected BitmapTextNode _buyBoosterCount_0;
        protected ButtonNode _buyBoosterBtn_0;
        protected BitmapTextNode _buyBoosterBtn_0PriceText;
        protected BitmapTextNode _endBoosterTimerText;
        /// <summary>
        /// InfoPopupsCloseBtn, CancelBtn and AcceptBtn each pair with an event of the same name
        /// plus Clicked; the Touch nodes around them are plain Node references, with no event
        /// declared for them.
        /// </summary>
        protected ButtonNode _infoPopupsCloseBtn;
        protected ButtonNode _cancelBtn;
        protected Node _overTouch;
        protected ButtonNode _acceptBtn;
        protected Node _infoPopupsTouch;
        protected Node _playerPosition;
        protected Node _currentPlayer;
        protected Node _changePlaceAnimation;
        /// <summary>
        /// The fields prefixed with content hold the per-player widgets (text states, tutorial
        /// booster, active booster, avatar, place indicator, points) for the block named Content,
        /// with the same shape as the Player_0 and Player_1 groups further down.
        /// </summary>
        protected Node _content;
        protected Node _contenttextStates;
        protected BitmapTextNode _contenttextStatesFeatureMultiplierAndPercent;
        protected Node _contentTutorialBoosterPlayer;
        protected Node _contentTutorialBoosterPlayerTouch;
        protected Node _contentActiveBooster;
        protected Node _contentavatar;
        protected Node _contentPlaceIndicatorStates;
        /// <summary>
        /// Two place labels exist for the same indicator, a full one and a _minimized one, so any
        /// code that writes a place value has both labels available to update.
        /// </summary>
        protected BitmapTextNode _contentPlaceIndicatorStatesplace;
        protected BitmapTextNode _contentPlaceIndicatorStatesplace_minimized;
        protected Node _join_merge;
        protected BitmapTextNode _contentpts;
        protected Node _winText;
        protected BitmapTextNode _winTextwin;
        protected Node _boosterFeatureStates;
        protected ButtonNode _boosterBtn;
        protected Node _tutorialBoosterTop;
        protected ButtonNode _tutorialBoosterTopCloseBtn;
        protected Node _tutorialBoosterTopTouch;
        protected BitmapTextNode _boosterCount;
        /// <summary>
        /// ProgressBarNode is used here and for each player's two team progress bars, while the
        /// other text fields are bitmap, multiline bitmap or TTF text nodes, so callers must use
        /// the API of the node type declared for each field.
        /// </summary>
        protected ProgressBarNode _boosterProgress;
        protected Node _boosterBtntimerColors;
        protected BitmapTextNode _boosterBtntimerColorstimer;
        protected Node _panel_minimize;
        protected Node _panel_player;
        protected Node _contestFeatureTutorial;
        protected ButtonNode _contestFeatureTutorialCloseBtn;
        protected Node _contestFeatureTutorialTouch;
        /// <summary>
        /// Player_0 and Player_1 have field-for-field identical groups: two team names, two team
        /// progress bars with their percent labels, tutorial, booster, avatar, place indicator and
        /// text states. Any change to one group normally needs the same change in the other to keep
        /// the properties symmetric.
        /// </summary>
        protected Node _player_0;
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
        /// Team progress bars are numbered 1 then 0, and each bar's percent label carries the same
        /// digit (team_percent_1 under teamProgress_1).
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
        /// The prize pool block has its own timerColors node and timer label, separate from the
        /// booster button's timerColors and timer above.
        /// </summary>
        protected Node _prizePoolPanel;
        protected Node _prizePoolPaneltimerColors;
        protected BitmapTextNode _prizePoolPaneltimerColorstimer;
        protected BitmapTextNode _prizePool;
        /// <summary>
        /// MinimizeBtn is the only button whose event keeps a lower-case first letter,
        /// minimizeBtnClicked, so subscribers must use that exact name.
        /// </summary>
        protected ButtonNode _minimizeBtn;
        protected Node _panelBottom;
        protected BitmapTextNode _winners;
        protected BitmapTextNode _players;
        
        /// <summary>
        /// Every property from here on is a getter with no setter that returns its backing field
        /// unchanged, with no null check or copy, so a caller gets null for any node that was never
        /// assigned.
        /// </summary>
        public ScreenAlignmentNode SceneRoot
        {
            get { return _root; }
        }
        
        public Node Contest
        {
            get { return _contest; }
        }
        
        public Node InfoPopups
        {
            get { return _infoPopups; }
        }
        
        public Node TooltipPlaceholder
        {
            get { return _tooltipPlaceholder; }
        }
        
        /// <summary>
        /// The property names drop the leading underscore and capitalise the first letter of the
        /// field name but keep the rest, which gives mixed names such as Contentavatar and
        /// ContenttextStates that callers must spell as declared.
        /// </summary>
        public BitmapTextNode LoyaltyPointsText_2
        {
            get { return _loyaltyPointsText_2; }
        }
        
        public BitmapTextNode LoyaltyPointsText_1
        {
            get { return _loyaltyPointsText_1; }
        }
        
        public BitmapTextNode LoyaltyPointsText_0
        {
            get { return _loyaltyPointsText_0; }
        }
        
        public TtfTextNode NewBoosterTimerText
        {
            get { return _newBoosterTimerText; }
        }
        
        public TtfTextNode RechargeText
        {
            get { return _rechargeText; }
        }
        
        /// <summary>
        /// Buttons are exposed both as nodes and through their Clicked events below, so callers can
        /// work with a button node directly as well as subscribe to its click.
        /// </summary>
        public ButtonNode BuyBoosterBtn_2
        {
            get { return _buyBoosterBtn_2; }
        }
        
        public BitmapTextNode BuyBoosterBtn_2PriceText
        {
            get { return _buyBoosterBtn_2PriceText; }
        }
        
        public ButtonNode BuyBoosterBtn_1
        {
            get { return _buyBoosterBtn_1; }
        }
        
        public BitmapTextNode BuyBoosterBtn_1PriceText
        {
            get { return _buyBoosterBtn_1PriceText; }
        }
        
        public Node BuyBoosterCounts
        {
            get { return _buyBoosterCounts; }
        }
        
        public BitmapTextNode BuyBoosterCount_2
        {
            get { return _buyBoosterCount_2; }
        }
        
        public BitmapTextNode BuyBoosterCount_1
        {
            get { return _buyBoosterCount_1; }
        }
        
        public BitmapTextNode BuyBoosterCount_0
        {
            get { return _buyBoosterCount_0; }
        }
        
        public ButtonNode BuyBoosterBtn_0
        {
            get { return _buyBoosterBtn_0; }
        }
        
        public BitmapTextNode BuyBoosterBtn_0PriceText
        {
            get { return _buyBoosterBtn_0PriceText; }
        }
        
        public BitmapTextNode EndBoosterTimerText
        {
            get { return _endBoosterTimerText; }
        }
        
        public ButtonNode InfoPopupsCloseBtn
        {
            get { return _infoPopupsCloseBtn; }
        }
        
        public ButtonNode CancelBtn
        {
            get { return _cancelBtn; }
        }
        
        public Node OverTouch
        {
            get { return _overTouch; }
        }
        
        public ButtonNode AcceptBtn
        {
            get { return _acceptBtn; }
        }
        
        public Node InfoPopupsTouch
        {
            get { return _infoPopupsTouch; }
        }
        
        public Node PlayerPosition
        {
            get { return _playerPosition; }
        }
        
        public Node CurrentPlayer
        {
            get { return _currentPlayer; }
        }
        
        public Node ChangePlaceAnimation
        {
            get { return _changePlaceAnimation; }
        }
        
        public Node Content
        {
            get { return _content; }
        }
        
        public Node ContenttextStates
        {
            get { return _contenttextStates; }
        }
        
        public BitmapTextNode ContenttextStatesFeatureMultiplierAndPercent
        {
            get { return _contenttextStatesFeatureMultiplierAndPercent; }
        }
        
        public Node ContentTutorialBoosterPlayer
        {
            get { return _contentTutorialBoosterPlayer; }
        }
        
        public Node ContentTutorialBoosterPlayerTouch
        {
            get { return _contentTutorialBoosterPlayerTouch; }
        }
        
        public Node ContentActiveBooster
        {
            get { return _contentActiveBooster; }
        }
        
        public Node Contentavatar
        {
            get { return _contentavatar; }
        }
        
        public Node ContentPlaceIndicatorStates
        {
            get { return _contentPlaceIndicatorStates; }
        }
        
        public BitmapTextNode ContentPlaceIndicatorStatesplace
        {
            get { return _contentPlaceIndicatorStatesplace; }
        }
        
        public BitmapTextNode ContentPlaceIndicatorStatesplace_minimized
        {
            get { return _contentPlaceIndicatorStatesplace_minimized; }
        }
        
        /// <summary>
        /// Join_merge sits between the content place indicator and the points label in declaration
        /// order, though its name carries no content prefix.
        /// </summary>
        public Node Join_merge
        {
            get { return _join_merge; }
        }
        
        public BitmapTextNode Contentpts
        {
            get { return _contentpts; }
        }
        
        public Node WinText
        {
            get { return _winText; }
        }
        
        public BitmapTextNode WinTextwin
        {
            get { return _winTextwin; }
        }
        
        public Node BoosterFeatureStates
        {
            get { return _boosterFeatureStates; }
        }
        
        public ButtonNode BoosterBtn
        {
            get { return _boosterBtn; }
        }
        
        public Node TutorialBoosterTop
        {
            get { return _tutorialBoosterTop; }
        }
        
        public ButtonNode TutorialBoosterTopCloseBtn
        {
            get { return _tutorialBoosterTopCloseBtn; }
        }
        
        public Node TutorialBoosterTopTouch
        {
            get { return _tutorialBoosterTopTouch; }
        }
        
        public BitmapTextNode BoosterCount
        {
            get { return _boosterCount; }
        }
        
        public ProgressBarNode BoosterProgress
        {
            get { return _boosterProgress; }
        }
        
        public Node BoosterBtntimerColors
        {
            get { return _boosterBtntimerColors; }
        }
        
        public BitmapTextNode BoosterBtntimerColorstimer
        {
            get { return _boosterBtntimerColorstimer; }
        }
        
        public Node Panel_minimize
        {
            get { return _panel_minimize; }
        }
        
        public Node Panel_player
        {
            get { return _panel_player; }
        }
        
        public Node ContestFeatureTutorial
        {
            get { return _contestFeatureTutorial; }
        }
        
        public ButtonNode ContestFeatureTutorialCloseBtn
        {
            get { return _contestFeatureTutorialCloseBtn; }
        }
        
        public Node ContestFeatureTutorialTouch
        {
            get { return _contestFeatureTutorialTouch; }
        }
        
        /// <summary>
        /// Player_0 and Player_1 return the container nodes for each player's group, and the
        /// properties that follow return the children declared under those containers.
        /// </summary>
        public Node Player_0
        {
            get { return _player_0; }
        }
        
        public MultilineBitmapTextNode Player_0team_name_0
        {
            get { return _player_0team_name_0; }
        }
        
        public Node Player_0TutorialBoosterPlayer
        {
            get { return _player_0TutorialBoosterPlayer; }
        }
        
        public Node Player_0TutorialBoosterPlayerTouch
        {
            get { return _player_0TutorialBoosterPlayerTouch; }
        }
        
        public Node Player_0ActiveBooster
        {
            get { return _player_0ActiveBooster; }
        }
        
        public Node Player_0avatar
        {
            get { return _player_0avatar; }
        }
        
        public MultilineBitmapTextNode Player_0team_name_1
        {
            get { return _player_0team_name_1; }
        }
        
        public Node Player_0PlaceIndicatorStates
        {
            get { return _player_0PlaceIndicatorStates; }
        }
        
        public BitmapTextNode Player_0PlaceIndicatorStatesplace
        {
            get { return _player_0PlaceIndicatorStatesplace; }
        }
        
        public BitmapTextNode Player_0PlaceIndicatorStatesplace_minimized
        {
            get { return _player_0PlaceIndicatorStatesplace_minimized; }
        }
        
        public Node Player_0textStates
        {
            get { return _player_0textStates; }
        }
        
        public BitmapTextNode Player_0textStatesFeatureMultiplierAndPercent
        {
            get { return _player_0textStatesFeatureMultiplierAndPercent; }
        }
        
        public ProgressBarNode Player_0teamProgress_1
        {
            get { return _player_0teamProgress_1; }
        }
        
        public BitmapTextNode Player_0teamProgress_1team_percent_1
        {
            get { return _player_0teamProgress_1team_percent_1; }
        }
        
        public ProgressBarNode Player_0teamProgress_0
        {
            get { return _player_0teamProgress_0; }
        }
        
        public BitmapTextNode Player_0teamProgress_0team_percent_0
        {
            get { return _player_0teamProgress_0team_percent_0; }
        }
        
        public Node Player_1
        {
            get { return _player_1; }
        }
        
        public MultilineBitmapTextNode Player_1team_name_0
        {
            get { return _player_1team_name_0; }
        }
        
        public Node Player_1TutorialBoosterPlayer
        {
            get { return _player_1TutorialBoosterPlayer; }
        }
        
        public Node Player_1TutorialBoosterPlayerTouch
        {
            get { return _player_1TutorialBoosterPlayerTouch; }
        }
        
        public Node Player_1ActiveBooster
        {
            get { return _player_1ActiveBooster; }
        }
        
        public Node Player_1avatar
        {
            get { return _player_1avatar; }
        }
        
        public MultilineBitmapTextNode Player_1team_name_1
        {
            get { return _player_1team_name_1; }
        }
        
        public Node Player_1PlaceIndicatorStates
        {
            get { return _player_1PlaceIndicatorStates; }
        }
        
        public BitmapTextNode Player_1PlaceIndicatorStatesplace
        {
            get { return _player_1PlaceIndicatorStatesplace; }
        }
        
        public BitmapTextNode Player_1PlaceIndicatorStatesplace_minimized
        {
            get { return _player_1PlaceIndicatorStatesplace_minimized; }
        }
        
        public Node Player_1textStates
        {
            get { return _player_1textStates; }
        }
        
        public BitmapTextNode Player_1textStatesFeatureMultiplierAndPercent
        {
            get { return _player_1textStatesFeatureMultiplierAndPercent; }
        }
        
        public ProgressBarNode Player_1teamProgress_1
        {
            get { return _player_1teamProgress_1; }
        }
        
        public BitmapTextNode Player_1teamProgress_1team_percent_1
        {
            get { return _player_1teamProgress_1team_percent_1; }
        }
        
        public ProgressBarNode Player_1teamProgress_0
        {
            get { return _player_1teamProgress_0; }
        }
        
        public BitmapTextNode Player_1teamProgress_0team_percent_0
        {
            get { return _player_1teamProgress_0team_percent_0; }
        }
        
        /// <summary>
        /// The prize pool and bottom panel properties close the list; Winners and Players are text
        /// labels, not containers.
        /// </summary>
        public Node PrizePoolPanel
        {
            get { return _prizePoolPanel; }
        }
        
        public Node PrizePoolPaneltimerColors
        {
            get { return _prizePoolPaneltimerColors; }
        }
        
        public BitmapTextNode PrizePoolPaneltimerColorstimer
        {
            get { return _prizePoolPaneltimerColorstimer; }
        }
        
        public BitmapTextNode PrizePool
        {
            get { return _prizePool; }
        }
        
        public ButtonNode MinimizeBtn
        {
            get { return _minimizeBtn; }
        }
        
        public Node PanelBottom
        {
            get { return _panelBottom; }
        }
        
        public BitmapTextNode Winners
        {
            get { return _winners; }
        }
        
        public BitmapTextNode Players
        {
            get { return _players; }
        }
        
        /// <summary>
        /// These are field-like events of type Action, so handlers take no arguments and cannot
        /// tell from the call which button fired except by which event they joined. Each event is
        /// null until the first handler subscribes.
        /// </summary>
        public event Action BuyBoosterBtn_2Clicked;
        
        public event Action BuyBoosterBtn_1Clicked;
        
        public event Action BuyBoosterBtn_0Clicked;
        
        public event Action InfoPopupsCloseBtnClicked;
        
        public event Action CancelBtnClicked;
        
        public event Action AcceptBtnClicked;
        
        public event Action BoosterBtnClicked;
        
        /// <summary>
        /// The two tutorial close events pair with TutorialBoosterTopCloseBtn and
        /// ContestFeatureTutorialCloseBtn, whose tutorial containers also have their own Touch
        /// nodes.
        /// </summary>
        public event Action TutorialBoosterTopCloseBtnClicked;
        
        public event Action ContestFeatureTutorialCloseBtnClicked;
        
        /// <summary>
        /// This event name starts lower-case while the matching property is MinimizeBtn, so a
        /// search for MinimizeBtnClicked will not find it.
        /// </summary>
        public event Action minimizeBtnClicked;
        
        /// <summary>
        /// The root passed in must be non-null, because root.Game and root.ContentManager are read
        /// in the base constructor call before any line of this body runs; a null root throws
        /// there. The wrapper then shares the root's Game and ContentManager.
        /// </summary>
        public PanelsContestsContests_verticalViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // This trace message is written before any work in the body, so it still appears if a
            // later step throws.
            Log.Trace("Constructor");
            
            // The root's bounds are copied before the root is attached, so the wrapper reports the
            // same rectangle as its single child from the start.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this node, so it belongs to the wrapper's subtree from
            // here on.
            AddChild(root);
            
            // InitializeComponent runs last and receives the root, after the root is already
            // attached and the bounds are set, so any work it does on the root sees it inside this
            // wrapper.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line to the base node's initialize step.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            // The base call comes after the trace, so the base initialize logic still runs in full
            // and its order relative to the trace is fixed.
            base.OnInitialize();
        }
        
        /// <summary>
        /// Mirrors OnInitialize: traces, then hands control to the base node's deinitialize step.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            // Skipping this call would leave the base deinitialize logic unrun for this node, so
            // any override in a subclass should keep calling through to here.
            base.OnDeinitialize();
        }
    }
}
