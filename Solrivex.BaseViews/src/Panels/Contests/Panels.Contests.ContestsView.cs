#pragma warning disable 0169, 0414, 0649
using Pulse.Scene;
using System;
using MetroLog;
using Solrivex.Common;


namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase : Node
    {
		protected ScreenAlignmentNode _root;
		protected Node _contest;
		protected Node _infoPopups;
		protected Node _tooltipPlaceholder;
		/// <summary>
		/// The _2, _1 and _0 suffixes keep the scene's own element indices. The declaration order
		/// here runs from 2 down to 0 and does not imply any ordering at run time.
		/// </summary>
		protected BitmapTextNode _loyaltyPointsText_2;
		protected BitmapTextNode _loyaltyPointsText_1;
		protected BitmapTextNode _loyaltyPointsText_0;
		protected TtfTextNode _newBoosterTimerText;
		protected TtfTextNode _rechargeText;
		/// <summary>
		/// Each buy button has a price text node declared right after it. The three buttons with
		/// their price texts and the three counts share the suffixes 0 to 2, so code that indexes
		/// them must keep these sets in step.
		/// </summary>
		protected ButtonNode _buyBoosterBtn_2;
		protected BitmapTextNode _buyBoosterBtn_2PriceText;
		protected ButtonNode _buyBoosterBtn_1;
		protected BitmapTextNode _buyBoosterBtn_1PriceText;
		/// <summary>
		/// This node groups the three count texts that follow it.
		/// </summary>
		protected Node _buyBoosterCounts;
		protected BitmapTextNode _buyBoosterCount_2;
		protected BitmapTextNode _buyBoosterCount_1;
		protected BitmapTextNode _buyBoosterCount_0;
		protected ButtonNode _buyBoosterBtn_0;
		protected BitmapTextNode _buyBoosterBtn_0PriceText;
		protected BitmapTextNode _endBoosterTimerText;
		protected ButtonNode _infoPopupsCloseBtn;
		protected ButtonNode _cancelBtn;
		/// <summary>
		/// The touch-area nodes here and below are plain Nodes, not ButtonNodes, so no click event
		/// is declared for them.
		/// </summary>
		protected Node _overTouch;
		protected ButtonNode _acceptBtn;
		protected Node _infoPopupsTouch;
		/// <summary>
		/// The property that exposes this field is named PlayerPosition. It is a different element
		/// from the BitmapTextNode _players declared near the end.
		/// </summary>
		protected Node _playerPosition;
		protected Node _currentPlayer;
		protected Node _changePlaceAnimation;
		protected Node _content;
		/// <summary>
		/// The lowercase segments inside this name and others, such as "text", "avatar" and
		/// "place", are kept exactly as they are. The property names copy them, so renaming a field
		/// means renaming its property too.
		/// </summary>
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
		/// Its property is named Join_merge without the content prefix that the nodes around it
		/// use.
		/// </summary>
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
		protected ProgressBarNode _boosterProgress;
		protected Node _boosterBtntimerColors;
		protected BitmapTextNode _boosterBtntimerColorstimer;
		protected Node _panel_minimize;
		protected Node _panel_player;
		protected Node _contestFeatureTutorial;
		protected ButtonNode _contestFeatureTutorialCloseBtn;
		protected Node _contestFeatureTutorialTouch;
		/// <summary>
		/// The _player_0 and _player_1 blocks declare the same set of nodes in the same order. A
		/// change to one block usually needs the matching change in the other.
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
		/// Each team progress bar is followed by the percent text that belongs to it. The suffixes
		/// 1 and 0 pair each bar with its text.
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
		protected Node _prizePoolPanel;
		protected Node _prizePoolPaneltimerColors;
		protected BitmapTextNode _prizePoolPaneltimerColorstimer;
		protected BitmapTextNode _prizePool;
		/// <summary>
		/// This button's click event is declared with a lowercase name, minimizeBtnClicked, unlike
		/// the other events. Subscribers must use that exact name.
		/// </summary>
		protected ButtonNode _minimizeBtn;
		protected Node _panelBottom;
		protected BitmapTextNode _winners;
		protected BitmapTextNode _players;
		
		/// <summary>
		/// Scene root (ScreenAlignmentNode). Use it to build variations in derived class constructors
		/// </summary>
		public ScreenAlignmentNode SceneRoot { get { return _root; } }

		/// <summary>
		/// Node "contest"
		/// </summary>
		public Node Contest { get { return _contest; } }

		/// <summary>
		/// Node "infoPopups"
		/// </summary>
		public Node InfoPopups { get { return _infoPopups; } }

		/// <summary>
		/// Node "tooltip_placeholder"
		/// </summary>
		public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }

		/// <summary>
		/// BitmapText node "loyaltyPointsText_2"
		/// </summary>
		public BitmapTextNode LoyaltyPointsText_2 { get { return _loyaltyPointsText_2; } }

		/// <summary>
		/// BitmapText node "loyaltyPointsText_1"
		/// </summary>
		public BitmapTextNode LoyaltyPointsText_1 { get { return _loyaltyPointsText_1; } }

		/// <summary>
		/// BitmapText node "loyaltyPointsText_0"
		/// </summary>
		public BitmapTextNode LoyaltyPointsText_0 { get { return _loyaltyPointsText_0; } }

		/// <summary>
		/// Ttf text node "newBoosterTimerText"
		/// </summary>
		public TtfTextNode NewBoosterTimerText { get { return _newBoosterTimerText; } }

		/// <summary>
		/// Ttf text node "rechargeText"
		/// </summary>
		public TtfTextNode RechargeText { get { return _rechargeText; } }

		/// <summary>
		/// Button node "buyBoosterBtn_2"
		/// </summary>
		public ButtonNode BuyBoosterBtn_2 { get { return _buyBoosterBtn_2; } }

		/// <summary>
		/// Bitmap text node "buyBoosterBtn_2_price_text"
		/// </summary>
		public BitmapTextNode BuyBoosterBtn_2PriceText { get { return _buyBoosterBtn_2PriceText; } }

		/// <summary>
		/// Button node "buyBoosterBtn_1"
		/// </summary>
		public ButtonNode BuyBoosterBtn_1 { get { return _buyBoosterBtn_1; } }

		/// <summary>
		/// Bitmap text node "buyBoosterBtn_1_price_text"
		/// </summary>
		public BitmapTextNode BuyBoosterBtn_1PriceText { get { return _buyBoosterBtn_1PriceText; } }

		/// <summary>
		/// Node "buyBoosterCounts"
		/// </summary>
		public Node BuyBoosterCounts { get { return _buyBoosterCounts; } }

		/// <summary>
		/// BitmapText node "buyBoosterCount_2"
		/// </summary>
		public BitmapTextNode BuyBoosterCount_2 { get { return _buyBoosterCount_2; } }

		/// <summary>
		/// BitmapText node "buyBoosterCount_1"
		/// </summary>
		public BitmapTextNode BuyBoosterCount_1 { get { return _buyBoosterCount_1; } }

		/// <summary>
		/// BitmapText node "buyBoosterCount_0"
		/// </summary>
		public BitmapTextNode BuyBoosterCount_0 { get { return _buyBoosterCount_0; } }

		/// <summary>
		/// Button node "buyBoosterBtn_0"
		/// </summary>
		public ButtonNode BuyBoosterBtn_0 { get { return _buyBoosterBtn_0; } }

		/// <summary>
		/// Bitmap text node "buyBoosterBtn_0_price_text"
		/// </summary>
		public BitmapTextNode BuyBoosterBtn_0PriceText { get { return _buyBoosterBtn_0PriceText; } }

		/// <summary>
		/// BitmapText node "endBoosterTimerText"
		/// </summary>
		public BitmapTextNode EndBoosterTimerText { get { return _endBoosterTimerText; } }

		/// <summary>
		/// Button node "infoPopupsCloseBtn"
		/// </summary>
		public ButtonNode InfoPopupsCloseBtn { get { return _infoPopupsCloseBtn; } }

		/// <summary>
		/// Button node "cancelBtn"
		/// </summary>
		public ButtonNode CancelBtn { get { return _cancelBtn; } }

		/// <summary>
		/// Node "over_touch"
		/// </summary>
		public Node OverTouch { get { return _overTouch; } }

		/// <summary>
		/// Button node "acceptBtn"
		/// </summary>
		public ButtonNode AcceptBtn { get { return _acceptBtn; } }

		/// <summary>
		/// Node "info_popups_touch"
		/// </summary>
		public Node InfoPopupsTouch { get { return _infoPopupsTouch; } }

		/// <summary>
		/// Node "players"
		/// </summary>
		public Node PlayerPosition { get { return _playerPosition; } }

		/// <summary>
		/// Node "CurrentPlayer"
		/// </summary>
		public Node CurrentPlayer { get { return _currentPlayer; } }

		/// <summary>
		/// Node "change_place_animation"
		/// </summary>
		public Node ChangePlaceAnimation { get { return _changePlaceAnimation; } }

		/// <summary>
		/// Node "content"
		/// </summary>
		public Node Content { get { return _content; } }

		/// <summary>
		/// Node "content_text_states"
		/// </summary>
		public Node ContenttextStates { get { return _contenttextStates; } }

		/// <summary>
		/// Bitmap text node "content_text_states_multiplier_and_pct"
		/// </summary>
		public BitmapTextNode ContenttextStatesFeatureMultiplierAndPercent { get { return _contenttextStatesFeatureMultiplierAndPercent; } }

		/// <summary>
		/// Node "content_turorial_booster_player"
		/// </summary>
		public Node ContentTutorialBoosterPlayer { get { return _contentTutorialBoosterPlayer; } }

		/// <summary>
		/// Node "content_turorial_booster_player_touch"
		/// </summary>
		public Node ContentTutorialBoosterPlayerTouch { get { return _contentTutorialBoosterPlayerTouch; } }

		/// <summary>
		/// Node "content_active_booster"
		/// </summary>
		public Node ContentActiveBooster { get { return _contentActiveBooster; } }

		/// <summary>
		/// Node "content_avatar"
		/// </summary>
		public Node Contentavatar { get { return _contentavatar; } }

		/// <summary>
		/// Node "content_place_indicator_states"
		/// </summary>
		public Node ContentPlaceIndicatorStates { get { return _contentPlaceIndicatorStates; } }

		/// <summary>
		/// Bitmap text node "content_place_indicator_states_place"
		/// </summary>
		public BitmapTextNode ContentPlaceIndicatorStatesplace { get { return _contentPlaceIndicatorStatesplace; } }

		/// <summary>
		/// Bitmap text node "content_place_indicator_states_place_minimized"
		/// </summary>
		public BitmapTextNode ContentPlaceIndicatorStatesplace_minimized { get { return _contentPlaceIndicatorStatesplace_minimized; } }

		/// <summary>
		/// Node "content_join_merge"
		/// </summary>
		public Node Join_merge { get { return _join_merge; } }

		/// <summary>
		/// Bitmap text node "content_pts"
		/// </summary>
		public BitmapTextNode Contentpts { get { return _contentpts; } }

		/// <summary>
		/// Node "win_text"
		/// </summary>
		public Node WinText { get { return _winText; } }

		/// <summary>
		/// Bitmap text node "win_text_win"
		/// </summary>
		public BitmapTextNode WinTextwin { get { return _winTextwin; } }

		/// <summary>
		/// Node "boosterFeatureStates"
		/// </summary>
		public Node BoosterFeatureStates { get { return _boosterFeatureStates; } }

		/// <summary>
		/// Button node "boosterBtn"
		/// </summary>
		public ButtonNode BoosterBtn { get { return _boosterBtn; } }

		/// <summary>
		/// Node "tutorialBoosterTop"
		/// </summary>
		public Node TutorialBoosterTop { get { return _tutorialBoosterTop; } }

		/// <summary>
		/// Button node "tutorialBoosterTopCloseBtn"
		/// </summary>
		public ButtonNode TutorialBoosterTopCloseBtn { get { return _tutorialBoosterTopCloseBtn; } }

		/// <summary>
		/// Node "tutorialBoosterTop_touch"
		/// </summary>
		public Node TutorialBoosterTopTouch { get { return _tutorialBoosterTopTouch; } }

		/// <summary>
		/// BitmapText node "boosterCount"
		/// </summary>
		public BitmapTextNode BoosterCount { get { return _boosterCount; } }

		/// <summary>
		/// Progress bar node "boosterProgress"
		/// </summary>
		public ProgressBarNode BoosterProgress { get { return _boosterProgress; } }

		/// <summary>
		/// Node "boosterBtntimerColors"
		/// </summary>
		public Node BoosterBtntimerColors { get { return _boosterBtntimerColors; } }

		/// <summary>
		/// Bitmap text node "boosterBtntimerColors_timer"
		/// </summary>
		public BitmapTextNode BoosterBtntimerColorstimer { get { return _boosterBtntimerColorstimer; } }

		/// <summary>
		/// Node "panel_minimize"
		/// </summary>
		public Node Panel_minimize { get { return _panel_minimize; } }

		/// <summary>
		/// Node "panel_player"
		/// </summary>
		public Node Panel_player { get { return _panel_player; } }

		/// <summary>
		/// Node "contestFeatureTutorial"
		/// </summary>
		public Node ContestFeatureTutorial { get { return _contestFeatureTutorial; } }

		/// <summary>
		/// Button node "contestFeatureTutorialCloseBtn"
		/// </summary>
		public ButtonNode ContestFeatureTutorialCloseBtn { get { return _contestFeatureTutorialCloseBtn; } }

		/// <summary>
		/// Node "contestFeatureTutorial_touch"
		/// </summary>
		public Node ContestFeatureTutorialTouch { get { return _contestFeatureTutorialTouch; } }

		/// <summary>
		/// Node "player_0"
		/// </summary>
		public Node Player_0 { get { return _player_0; } }

		/// <summary>
		/// Multiline bitmap text node "player_0_team_name_0"
		/// </summary>
		public MultilineBitmapTextNode Player_0team_name_0 { get { return _player_0team_name_0; } }

		/// <summary>
		/// Node "player_0_turorial_booster_player"
		/// </summary>
		public Node Player_0TutorialBoosterPlayer { get { return _player_0TutorialBoosterPlayer; } }

		/// <summary>
		/// Node "player_0_turorial_booster_player_touch"
		/// </summary>
		public Node Player_0TutorialBoosterPlayerTouch { get { return _player_0TutorialBoosterPlayerTouch; } }

		/// <summary>
		/// Node "player_0_active_booster"
		/// </summary>
		public Node Player_0ActiveBooster { get { return _player_0ActiveBooster; } }

		/// <summary>
		/// Node "player_0_avatar"
		/// </summary>
		public Node Player_0avatar { get { return _player_0avatar; } }

		/// <summary>
		/// Multiline bitmap text node "player_0_team_name_1"
		/// </summary>
		public MultilineBitmapTextNode Player_0team_name_1 { get { return _player_0team_name_1; } }

		/// <summary>
		/// Node "player_0_place_indicator_states"
		/// </summary>
		public Node Player_0PlaceIndicatorStates { get { return _player_0PlaceIndicatorStates; } }

		/// <summary>
		/// Bitmap text node "player_0_place_indicator_states_place"
		/// </summary>
		public BitmapTextNode Player_0PlaceIndicatorStatesplace { get { return _player_0PlaceIndicatorStatesplace; } }

		/// <summary>
		/// Bitmap text node "player_0_place_indicator_states_place_minimized"
		/// </summary>
		public BitmapTextNode Player_0PlaceIndicatorStatesplace_minimized { get { return _player_0PlaceIndicatorStatesplace_minimized; } }

		/// <summary>
		/// Node "player_0_text_states"
		/// </summary>
		public Node Player_0textStates { get { return _player_0textStates; } }

		/// <summary>
		/// Bitmap text node "player_0_text_states_multiplier_and_pct"
		/// </summary>
		public BitmapTextNode Player_0textStatesFeatureMultiplierAndPercent { get { return _player_0textStatesFeatureMultiplierAndPercent; } }

		/// <summary>
		/// Progress bar node "player_0_teamProgress_1_progress"
		/// </summary>
		public ProgressBarNode Player_0teamProgress_1 { get { return _player_0teamProgress_1; } }

		/// <summary>
		/// Bitmap text node "player_0_teamProgress_1_team_percent_1"
		/// </summary>
		public BitmapTextNode Player_0teamProgress_1team_percent_1 { get { return _player_0teamProgress_1team_percent_1; } }

		/// <summary>
		/// Progress bar node "player_0_teamProgress_0_progress"
		/// </summary>
		public ProgressBarNode Player_0teamProgress_0 { get { return _player_0teamProgress_0; } }

		/// <summary>
		/// Bitmap text node "player_0_teamProgress_0_team_percent_0"
		/// </summary>
		public BitmapTextNode Player_0teamProgress_0team_percent_0 { get { return _player_0teamProgress_0team_percent_0; } }

		/// <summary>
		/// Node "player_1"
		/// </summary>
		public Node Player_1 { get { return _player_1; } }

		/// <summary>
		/// Multiline bitmap text node "player_1_team_name_0"
		/// </summary>
		public MultilineBitmapTextNode Player_1team_name_0 { get { return _player_1team_name_0; } }

		/// <summary>
		/// Node "player_1_turorial_booster_player"
		/// </summary>
		public Node Player_1TutorialBoosterPlayer { get { return _player_1TutorialBoosterPlayer; } }

		/// <summary>
		/// Node "player_1_turorial_booster_player_touch"
		/// </summary>
		public Node Player_1TutorialBoosterPlayerTouch { get { return _player_1TutorialBoosterPlayerTouch; } }

		/// <summary>
		/// Node "player_1_active_booster"
		/// </summary>
		public Node Player_1ActiveBooster { get { return _player_1ActiveBooster; } }

		/// <summary>
		/// Node "player_1_avatar"
		/// </summary>
		public Node Player_1avatar { get { return _player_1avatar; } }

		/// <summary>
		/// Multiline bitmap text node "player_1_team_name_1"
		/// </summary>
		public MultilineBitmapTextNode Player_1team_name_1 { get { return _player_1team_name_1; } }

		/// <summary>
		/// Node "player_1_place_indicator_states"
		/// </summary>
		public Node Player_1PlaceIndicatorStates { get { return _player_1PlaceIndicatorStates; } }

		/// <summary>
		/// Bitmap text node "player_1_place_indicator_states_place"
		/// </summary>
		public BitmapTextNode Player_1PlaceIndicatorStatesplace { get { return _player_1PlaceIndicatorStatesplace; } }

		/// <summary>
		/// Bitmap text node "player_1_place_indicator_states_place_minimized"
		/// </summary>
		public BitmapTextNode Player_1PlaceIndicatorStatesplace_minimized { get { return _player_1PlaceIndicatorStatesplace_minimized; } }

		/// <summary>
		/// Node "player_1_text_states"
		/// </summary>
		public Node Player_1textStates { get { return _player_1textStates; } }

		/// <summary>
		/// Bitmap text node "player_1_text_states_multiplier_and_pct"
		/// </summary>
		public BitmapTextNode Player_1textStatesFeatureMultiplierAndPercent { get { return _player_1textStatesFeatureMultiplierAndPercent; } }

		/// <summary>
		/// Progress bar node "player_1_teamProgress_1_progress"
		/// </summary>
		public ProgressBarNode Player_1teamProgress_1 { get { return _player_1teamProgress_1; } }

		/// <summary>
		/// Bitmap text node "player_1_teamProgress_1_team_percent_1"
		/// </summary>
		public BitmapTextNode Player_1teamProgress_1team_percent_1 { get { return _player_1teamProgress_1team_percent_1; } }

		/// <summary>
		/// Progress bar node "player_1_teamProgress_0_progress"
		/// </summary>
		public ProgressBarNode Player_1teamProgress_0 { get { return _player_1teamProgress_0; } }

		/// <summary>
		/// Bitmap text node "player_1_teamProgress_0_team_percent_0"
		/// </summary>
		public BitmapTextNode Player_1teamProgress_0team_percent_0 { get { return _player_1teamProgress_0team_percent_0; } }

		/// <summary>
		/// Node "prizePoolPanel"
		/// </summary>
		public Node PrizePoolPanel { get { return _prizePoolPanel; } }

		/// <summary>
		/// Node "prizePoolPanel_timerColors"
		/// </summary>
		public Node PrizePoolPaneltimerColors { get { return _prizePoolPaneltimerColors; } }

		/// <summary>
		/// Bitmap text node "prizePoolPanel_timerColors_timer"
		/// </summary>
		public BitmapTextNode PrizePoolPaneltimerColorstimer { get { return _prizePoolPaneltimerColorstimer; } }

		/// <summary>
		/// Bitmap text node "prizePool"
		/// </summary>
		public BitmapTextNode PrizePool { get { return _prizePool; } }

		/// <summary>
		/// Button node "minimizeBtn"
		/// </summary>
		public ButtonNode MinimizeBtn { get { return _minimizeBtn; } }

		/// <summary>
		/// Node "panel_bottom"
		/// </summary>
		public Node PanelBottom { get { return _panelBottom; } }

		/// <summary>
		/// Bitmap text node "winners"
		/// </summary>
		public BitmapTextNode Winners { get { return _winners; } }

		/// <summary>
		/// Bitmap text node "players"
		/// </summary>
		public BitmapTextNode Players { get { return _players; } }

		/// <summary>
		/// Invoked when "buyBoosterBtn_2" button is clicked
		/// </summary>
		public event Action BuyBoosterBtn_2Clicked;

		/// <summary>
		/// Invoked when "buyBoosterBtn_1" button is clicked
		/// </summary>
		public event Action BuyBoosterBtn_1Clicked;

		/// <summary>
		/// Invoked when "buyBoosterBtn_0" button is clicked
		/// </summary>
		public event Action BuyBoosterBtn_0Clicked;

		/// <summary>
		/// Invoked when "infoPopupsCloseBtn" button is clicked
		/// </summary>
		public event Action InfoPopupsCloseBtnClicked;

		/// <summary>
		/// Invoked when "cancelBtn" button is clicked
		/// </summary>
		public event Action CancelBtnClicked;

		/// <summary>
		/// Invoked when "acceptBtn" button is clicked
		/// </summary>
		public event Action AcceptBtnClicked;

		/// <summary>
		/// Invoked when "boosterBtn" button is clicked
		/// </summary>
		public event Action BoosterBtnClicked;

		/// <summary>
		/// Invoked when "tutorialBoosterTopCloseBtn" button is clicked
		/// </summary>
		public event Action TutorialBoosterTopCloseBtnClicked;

		/// <summary>
		/// Invoked when "contestFeatureTutorialCloseBtn" button is clicked
		/// </summary>
		public event Action ContestFeatureTutorialCloseBtnClicked;

		/// <summary>
		/// Invoked when "minimizeBtn" button is clicked
		/// </summary>
		public event Action minimizeBtnClicked;

		/// <summary>
		/// Constructor. May be used in scene composition and variation building
		/// </summary>
		public PanelsContestsContestsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// The base constructor call reads root.Game, so a null root fails there, before any
			// trace below is written.
			Log.Trace("Constructor");
			// The view copies the root's bounds before adopting it, so hit testing and layout on
			// this wrapper match the loaded scene. Root bounds that change later are not picked up
			// here.
			BoundingRect = root.BoundingRect;
			// The root becomes this view's only shown child, so the whole scene is drawn and
			// updated through the view. Each root can therefore be passed to only one view
			// instance.
			AddChild(root);
			// This runs last, after the root is attached and sized, so the lookups it makes see
			// the final tree. The protected fields above stay at their defaults until it returns.
			// Derived constructors run after this, so they can already read SceneRoot and the
			// element properties to build variations.
			InitializeComponent(root);
		}

		/// <summary>
		/// The trace is written before base.OnInitialize, so the log entry appears even if the base
		/// initialization throws. Overrides in derived views should call this method so the trace
		/// and the base step are kept.
		/// </summary>
		protected override void OnInitialize()
		{
			// The trace is written on entry, ahead of any base initialization work.
			Log.Trace("OnInitialize");
			// The base initialization must still run, because this override only adds a trace
			// around it.
			base.OnInitialize();
		}

		/// <summary>
		/// Teardown mirrors OnInitialize: the trace first, then the base step. An override that
		/// skips base.OnDeinitialize would leave the base teardown undone.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// The base teardown must still run, because this override only adds a trace before it.
			base.OnDeinitialize();
		}
    }
}
#pragma warning restore 0169, 0414, 0649
