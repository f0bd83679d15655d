/*
 * Wraps an already-built scene subtree as a contest leaderboard view and gives code typed access
 * to its named child nodes. The constructor adopts the root node, finds every required child by
 * name, and throws if any is missing, so a finished instance always has every field set. Clicks on
 * nine buttons and check boxes are passed through virtual On*Clicked methods to public
 * parameterless events. Most public methods send one fixed string event to a single node's state
 * machine, in two forms: one goes through ContextMarshaller.MarshalAsync, and a _Sync form either
 * goes through ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly. Dispose
 * removes the click handlers before base disposal.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Derives from Node and makes the supplied root one of its children, so the layout is drawn as
    /// part of this view. The class builds no layout of its own. It only keeps references into the
    /// root subtree and routes events between them and its callers.
    /// </summary>
    public class LobbyContestLeaderboardViewBase : Node
    {
	    /// <summary>
	    /// A single static logger shared by all instances. Trace records lifecycle steps, and Info
	    /// records each state machine event sent and each click raised.
	    /// </summary>
	    static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyContestLeaderboardViewBase");

		/// <summary>
		/// The subtree passed to the constructor. Every other node field is found inside it, and
		/// the Root_* methods send their events to this node's own state machine.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// The fields up to _hRR_bg are assigned only in InitializeComponent. They are protected,
		/// so subclasses can read them without going through the public getters.
		/// </summary>
		protected ButtonNode _contestBtn;
		protected ButtonNode _rulesBtn;
		protected CheckBoxNode _thisWeekCbx;
		protected CheckBoxNode _lastWeekCbx;
		/// <summary>
		/// Container for the three numbered texts, the prize pool and score texts, and the close
		/// button. Those six are searched only beneath it, not from _root.
		/// </summary>
		protected Node _leaderboardInfo;
		protected BitmapTextNode _text1;
		protected BitmapTextNode _text0;
		protected BitmapTextNode _text2;
		protected BitmapTextNode _prizePoolText;
		protected BitmapTextNode _scoreText;
		protected ButtonNode _closeBtn;
		/// <summary>
		/// Parent of the two page-switch buttons. It is also the target of the
		/// contestLeaderboardPages_* events.
		/// </summary>
		protected Node _contestLeaderboardPages;
		protected ButtonNode _hRRContestBtn;
		protected ButtonNode _leaderboardContestBtn;
		/// <summary>
		/// Parent of the four countdown texts. Days, hours, minutes and seconds are each looked up
		/// only inside it, and it alone receives the show and hide events.
		/// </summary>
		protected Node _timerController;
		protected BitmapTextNode _secondsText;
		protected BitmapTextNode _minutesText;
		protected BitmapTextNode _hoursText;
		protected BitmapTextNode _daysText;
		/// <summary>
		/// Panel for the current player. The player button, both info controllers, the avatar, the
		/// place states and the booster states are all searched beneath it.
		/// </summary>
		protected Node _playerPanelStates;
		protected ButtonNode _currentPlayerButton;
		protected Node _infoController;
		/// <summary>
		/// Found under _infoController by the name "InfoText". _infoControllerRaceInfoText uses
		/// that same name, and only the different parent it is searched from tells the two apart.
		/// </summary>
		protected TtfTextNode _infoControllerInfoText;
		protected Node _infoControllerRace;
		protected BitmapTextNode _playerPrizeTxt;
		/// <summary>
		/// The second node named "InfoText", resolved from _infoControllerRace.
		/// </summary>
		protected TtfTextNode _infoControllerRaceInfoText;
		protected Node _userAva;
		protected Node _placeStates;
		protected TtfTextNode _placeText;
		protected Node _boosterStates;
		protected TtfTextNode _boosterText;
		protected ButtonNode _loyaltyPointsBtn;
		protected Node _slider;
		protected Node _leaderScrollingArea;
		/// <summary>
		/// Holds the three place prize texts. The podium avatars, names and level texts are
		/// searched from _root instead.
		/// </summary>
		protected Node _prizeController;
		protected BitmapTextNode _thirdPlacePrizeTxt;
		protected BitmapTextNode _secondPlacePrizeTxt;
		protected BitmapTextNode _firstPlacePrizeTxt;
		protected Node _secondPlaceUserAva;
		protected Node _thirdPlaceUserAva;
		protected Node _firstPlaceUserAva;
		protected BitmapTextNode _youTxt;
		protected TtfTextNode _thirdPlaceNameText;
		protected TtfTextNode _firstPlaceNameText;
		protected TtfTextNode _secondPlaceNameText;
		protected TtfTextNode _thirdPlaceLevelText;
		protected TtfTextNode _firstPlaceLevelText;
		protected TtfTextNode _secondPlaceLevelText;
		/// <summary>
		/// The last node resolved. It receives only the show_bg and hide_bg events.
		/// </summary>
		protected Node _hRR_bg;

    	/// <summary>
    	/// Read-only accessors with no setters. This class assigns the fields only while
    	/// constructing, so each getter returns the node found then, unless a subclass reassigns
    	/// the protected field.
    	/// </summary>
    	public Node SceneRoot { get { return _root; } }
    	public ButtonNode ContestBtn { get { return _contestBtn; } }
    	public ButtonNode RulesBtn { get { return _rulesBtn; } }
    	public CheckBoxNode ThisWeekCbx { get { return _thisWeekCbx; } }
    	public CheckBoxNode LastWeekCbx { get { return _lastWeekCbx; } }
    	public Node LeaderboardInfo { get { return _leaderboardInfo; } }
    	public BitmapTextNode Text1 { get { return _text1; } }
    	public BitmapTextNode Text0 { get { return _text0; } }
    	public BitmapTextNode Text2 { get { return _text2; } }
    	public BitmapTextNode PrizePoolText { get { return _prizePoolText; } }
    	public BitmapTextNode ScoreText { get { return _scoreText; } }
    	public ButtonNode CloseBtn { get { return _closeBtn; } }
    	public Node ContestLeaderboardPages { get { return _contestLeaderboardPages; } }
    	public ButtonNode HRRContestBtn { get { return _hRRContestBtn; } }
    	public ButtonNode LeaderboardContestBtn { get { return _leaderboardContestBtn; } }
    	public Node TimerController { get { return _timerController; } }
    	public BitmapTextNode SecondsText { get { return _secondsText; } }
    	public BitmapTextNode MinutesText { get { return _minutesText; } }
    	public BitmapTextNode HoursText { get { return _hoursText; } }
    	public BitmapTextNode DaysText { get { return _daysText; } }
    	public Node PlayerPanelStates { get { return _playerPanelStates; } }
    	public ButtonNode CurrentPlayerButton { get { return _currentPlayerButton; } }
    	public Node InfoController { get { return _infoController; } }
    	public TtfTextNode InfoControllerInfoText { get { return _infoControllerInfoText; } }
    	public Node InfoControllerRace { get { return _infoControllerRace; } }
    	public BitmapTextNode PlayerPrizeTxt { get { return _playerPrizeTxt; } }
    	public TtfTextNode InfoControllerRaceInfoText { get { return _infoControllerRaceInfoText; } }
    	public Node UserAva { get { return _userAva; } }
    	public Node PlaceStates { get { return _placeStates; } }
    	public TtfTextNode PlaceText { get { return _placeText; } }
    	public Node BoosterStates { get { return _boosterStates; } }
    	public TtfTextNode BoosterText { get { return _boosterText; } }
    	public ButtonNode LoyaltyPointsBtn { get { return _loyaltyPointsBtn; } }
    	public Node Slider { get { return _slider; } }
    	public Node LeaderScrollingArea { get { return _leaderScrollingArea; } }
    	public Node PrizeController { get { return _prizeController; } }
    	public BitmapTextNode ThirdPlacePrizeTxt { get { return _thirdPlacePrizeTxt; } }
    	public BitmapTextNode SecondPlacePrizeTxt { get { return _secondPlacePrizeTxt; } }
    	public BitmapTextNode FirstPlacePrizeTxt { get { return _firstPlacePrizeTxt; } }
    	public Node SecondPlaceUserAva { get { return _secondPlaceUserAva; } }
    	public Node ThirdPlaceUserAva { get { return _thirdPlaceUserAva; } }
    	public Node FirstPlaceUserAva { get { return _firstPlaceUserAva; } }
    	public BitmapTextNode YouTxt { get { return _youTxt; } }
    	public TtfTextNode ThirdPlaceNameText { get { return _thirdPlaceNameText; } }
    	public TtfTextNode FirstPlaceNameText { get { return _firstPlaceNameText; } }
    	public TtfTextNode SecondPlaceNameText { get { return _secondPlaceNameText; } }
    	public TtfTextNode ThirdPlaceLevelText { get { return _thirdPlaceLevelText; } }
    	public TtfTextNode FirstPlaceLevelText { get { return _firstPlaceLevelText; } }
    	public TtfTextNode SecondPlaceLevelText { get { return _secondPlaceLevelText; } }
    	public Node HRR_bg { get { return _hRR_bg; } }

		/// <summary>
		/// Each event is raised by the matching virtual On*Clicked method when the underlying node
		/// fires Clicked. The handlers take no arguments, so a subscriber learns only which control
		/// was clicked.
		/// </summary>
		public event System.Action ContestBtnClicked;
		public event System.Action RulesBtnClicked;
		/// <summary>
		/// The names thisWeekCbxClicked, lastWeekCbxClicked and leaderboardContestBtnClicked start
		/// with a lowercase letter, and subscribers must spell them exactly that way.
		/// </summary>
		public event System.Action thisWeekCbxClicked;
		public event System.Action lastWeekCbxClicked;
		public event System.Action CloseBtnClicked;
		public event System.Action HRRContestBtnClicked;
		public event System.Action leaderboardContestBtnClicked;
		public event System.Action CurrentPlayerButtonClicked;
		public event System.Action LoyaltyPointsBtnClicked;

		/// <summary>
		/// The base call reads root.Game and root.ContentManager, so a null root throws before
		/// anything is logged. After that the order matters: bounds are copied, root is attached,
		/// and then children are resolved. A missing child throws ViewVerificationException out of
		/// the constructor, so the caller never receives a half-built view.
		/// </summary>
		public LobbyContestLeaderboardViewBase(Node root) : base(root.Game,root.ContentManager)
        {
        	Log.Trace("Constructor");

            // The view takes its rect from the loaded layout rather than computing one, so its
            // bounds match the root it wraps.
            BoundingRect = root.BoundingRect;
            // Attaches the root before the lookups, so the subtree belongs to this view even while
            // its children are being resolved.
            AddChild(root);
            // The lookups and the handler wiring both happen inside this call. Once it returns,
            // every field is non-null and every click handler is attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to the base class. This class adds no start-up work beyond what the
        /// constructor already did.
        /// </summary>
        protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

		    base.OnInitialize();
        }

        /// <summary>
        /// Only logs and defers to the base class. The click handlers are not detached here; only
        /// Dispose removes them, so they stay attached after deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
        }

       	/// <summary>
       	/// Resolves nodes from the top down: each container is found and checked before its
       	/// children are searched from it. A missing container therefore fails with its own field
       	/// name in the message, not with a NullReferenceException on the child search. For example,
       	/// if "timerController" is absent, the message names _timerController and the four time
       	/// texts are never searched. Names are matched exactly as written, such as "thisWeekCbx"
       	/// and "text1". The Clicked handlers are added only after the last check, so a throw leaves
       	/// none of them attached.
       	/// </summary>
       	void InitializeComponent(Node root)
        {
            _root = root;
            _contestBtn = _root.BfSearch<ButtonNode>("ContestBtn");
            _rulesBtn = _root.BfSearch<ButtonNode>("RulesBtn");
            _thisWeekCbx = _root.BfSearch<CheckBoxNode>("thisWeekCbx");
            _lastWeekCbx = _root.BfSearch<CheckBoxNode>("lastWeekCbx");
            if (_contestBtn == null) throw new ViewVerificationException("Can not find field _contestBtn");
            if (_rulesBtn == null) throw new ViewVerificationException("Can not find field _rulesBtn");
            if (_thisWeekCbx == null) throw new ViewVerificationException("Can not find field _thisWeekCbx");
            if (_lastWeekCbx == null) throw new ViewVerificationException("Can not find field _lastWeekCbx");
            _leaderboardInfo = _root.BfSearch<Node>("LeaderboardInfo");
            if (_leaderboardInfo == null) throw new ViewVerificationException("Can not find field _leaderboardInfo");
            _text1 = _leaderboardInfo.BfSearch<BitmapTextNode>("text1");
            _text0 = _leaderboardInfo.BfSearch<BitmapTextNode>("text0");
            _text2 = _leaderboardInfo.BfSearch<BitmapTextNode>("text2");
            _prizePoolText = _leaderboardInfo.BfSearch<BitmapTextNode>("PrizePoolText");
            _scoreText = _leaderboardInfo.BfSearch<BitmapTextNode>("ScoreText");
            _closeBtn = _leaderboardInfo.BfSearch<ButtonNode>("CloseBtn");
            if (_text1 == null) throw new ViewVerificationException("Can not find field _text1");
            if (_text0 == null) throw new ViewVerificationException("Can not find field _text0");
            if (_text2 == null) throw new ViewVerificationException("Can not find field _text2");
            if (_prizePoolText == null) throw new ViewVerificationException("Can not find field _prizePoolText");
            if (_scoreText == null) throw new ViewVerificationException("Can not find field _scoreText");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _contestLeaderboardPages = _root.BfSearch<Node>("contestLeaderboardPages");
            if (_contestLeaderboardPages == null) throw new ViewVerificationException("Can not find field _contestLeaderboardPages");
            _hRRContestBtn = _contestLeaderboardPages.BfSearch<ButtonNode>("HRRContestBtn");
            _leaderboardContestBtn = _contestLeaderboardPages.BfSearch<ButtonNode>("leaderboardContestBtn");
            if (_hRRContestBtn == null) throw new ViewVerificationException("Can not find field _hRRContestBtn");
            if (_leaderboardContestBtn == null) throw new ViewVerificationException("Can not find field _leaderboardContestBtn");
            _timerController = _root.BfSearch<Node>("timerController");
            if (_timerController == null) throw new ViewVerificationException("Can not find field _timerController");
            _secondsText = _timerController.BfSearch<BitmapTextNode>("SecondsText");
            if (_secondsText == null) throw new ViewVerificationException("Can not find field _secondsText");
            _minutesText = _timerController.BfSearch<BitmapTextNode>("MinutesText");
            if (_minutesText == null) throw new ViewVerificationException("Can not find field _minutesText");
            _hoursText = _timerController.BfSearch<BitmapTextNode>("HoursText");
            if (_hoursText == null) throw new ViewVerificationException("Can not find field _hoursText");
            _daysText = _timerController.BfSearch<BitmapTextNode>("DaysText");
            if (_daysText == null) throw new ViewVerificationException("Can not find field _daysText");
            _playerPanelStates = _root.BfSearch<Node>("PlayerPanelStates");
            if (_playerPanelStates == null) throw new ViewVerificationException("Can not find field _playerPanelStates");
            _currentPlayerButton = _playerPanelStates.BfSearch<ButtonNode>("CurrentPlayerButton");
            _infoController = _playerPanelStates.BfSearch<Node>("infoController");
            if (_currentPlayerButton == null) throw new ViewVerificationException("Can not find field _currentPlayerButton");
            if (_infoController == null) throw new ViewVerificationException("Can not find field _infoController");
            _infoControllerInfoText = _infoController.BfSearch<TtfTextNode>("InfoText");
            if (_infoControllerInfoText == null) throw new ViewVerificationException("Can not find field _infoControllerInfoText");
            _infoControllerRace = _playerPanelStates.BfSearch<Node>("infoControllerRace");
            if (_infoControllerRace == null) throw new ViewVerificationException("Can not find field _infoControllerRace");
            _playerPrizeTxt = _infoControllerRace.BfSearch<BitmapTextNode>("PlayerPrizeTxt");
            if (_playerPrizeTxt == null) throw new ViewVerificationException("Can not find field _playerPrizeTxt");
            _infoControllerRaceInfoText = _infoControllerRace.BfSearch<TtfTextNode>("InfoText");
            if (_infoControllerRaceInfoText == null) throw new ViewVerificationException("Can not find field _infoControllerRaceInfoText");
            _userAva = _playerPanelStates.BfSearch<Node>("UserAva");
            if (_userAva == null) throw new ViewVerificationException("Can not find field _userAva");
            _placeStates = _playerPanelStates.BfSearch<Node>("PlaceStates");
            if (_placeStates == null) throw new ViewVerificationException("Can not find field _placeStates");
            _placeText = _placeStates.BfSearch<TtfTextNode>("PlaceText");
            if (_placeText == null) throw new ViewVerificationException("Can not find field _placeText");
            _boosterStates = _playerPanelStates.BfSearch<Node>("BoosterStates");
            if (_boosterStates == null) throw new ViewVerificationException("Can not find field _boosterStates");
            _boosterText = _boosterStates.BfSearch<TtfTextNode>("boosterText");
            if (_boosterText == null) throw new ViewVerificationException("Can not find field _boosterText");
            _loyaltyPointsBtn = _root.BfSearch<ButtonNode>("LoyaltyPointsBtn");
            if (_loyaltyPointsBtn == null) throw new ViewVerificationException("Can not find field _loyaltyPointsBtn");
            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null) throw new ViewVerificationException("Can not find field _slider");
            _leaderScrollingArea = _root.BfSearch<Node>("LeaderScrollingArea");
            if (_leaderScrollingArea == null) throw new ViewVerificationException("Can not find field _leaderScrollingArea");
            _prizeController = _root.BfSearch<Node>("prizeController");
            if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController");
            _thirdPlacePrizeTxt = _prizeController.BfSearch<BitmapTextNode>("ThirdPlacePrizeTxt");
            _secondPlacePrizeTxt = _prizeController.BfSearch<BitmapTextNode>("SecondPlacePrizeTxt");
            _firstPlacePrizeTxt = _prizeController.BfSearch<BitmapTextNode>("FirstPlacePrizeTxt");
            if (_thirdPlacePrizeTxt == null) throw new ViewVerificationException("Can not find field _thirdPlacePrizeTxt");
            if (_secondPlacePrizeTxt == null) throw new ViewVerificationException("Can not find field _secondPlacePrizeTxt");
            if (_firstPlacePrizeTxt == null) throw new ViewVerificationException("Can not find field _firstPlacePrizeTxt");
            _secondPlaceUserAva = _root.BfSearch<Node>("SecondPlaceUserAva");
            if (_secondPlaceUserAva == null) throw new ViewVerificationException("Can not find field _secondPlaceUserAva");
            _thirdPlaceUserAva = _root.BfSearch<Node>("ThirdPlaceUserAva");
            if (_thirdPlaceUserAva == null) throw new ViewVerificationException("Can not find field _thirdPlaceUserAva");
            _firstPlaceUserAva = _root.BfSearch<Node>("FirstPlaceUserAva");
            if (_firstPlaceUserAva == null) throw new ViewVerificationException("Can not find field _firstPlaceUserAva");
            _youTxt = _root.BfSearch<BitmapTextNode>("youTxt");
            if (_youTxt == null) throw new ViewVerificationException("Can not find field _youTxt");
            _thirdPlaceNameText = _root.BfSearch<TtfTextNode>("ThirdPlaceNameText");
            if (_thirdPlaceNameText == null) throw new ViewVerificationException("Can not find field _thirdPlaceNameText");
            _firstPlaceNameText = _root.BfSearch<TtfTextNode>("FirstPlaceNameText");
            if (_firstPlaceNameText == null) throw new ViewVerificationException("Can not find field _firstPlaceNameText");
            _secondPlaceNameText = _root.BfSearch<TtfTextNode>("SecondPlaceNameText");
            if (_secondPlaceNameText == null) throw new ViewVerificationException("Can not find field _secondPlaceNameText");
            _thirdPlaceLevelText = _root.BfSearch<TtfTextNode>("ThirdPlaceLevelText");
            if (_thirdPlaceLevelText == null) throw new ViewVerificationException("Can not find field _thirdPlaceLevelText");
            _firstPlaceLevelText = _root.BfSearch<TtfTextNode>("FirstPlaceLevelText");
            if (_firstPlaceLevelText == null) throw new ViewVerificationException("Can not find field _firstPlaceLevelText");
            _secondPlaceLevelText = _root.BfSearch<TtfTextNode>("SecondPlaceLevelText");
            if (_secondPlaceLevelText == null) throw new ViewVerificationException("Can not find field _secondPlaceLevelText");
            _hRR_bg = _root.BfSearch<Node>("HRR_bg");
            if (_hRR_bg == null) throw new ViewVerificationException("Can not find field _hRR_bg");
            _contestBtn.Clicked += OnContestBtnClicked;
            _rulesBtn.Clicked += OnRulesBtnClicked;
            _thisWeekCbx.Clicked += OnthisWeekCbxClicked;
            _lastWeekCbx.Clicked += OnlastWeekCbxClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _hRRContestBtn.Clicked += OnHRRContestBtnClicked;
            _leaderboardContestBtn.Clicked += OnleaderboardContestBtnClicked;
            _currentPlayerButton.Clicked += OnCurrentPlayerButtonClicked;
            _loyaltyPointsBtn.Clicked += OnLoyaltyPointsBtnClicked;
        }

        /// <summary>
        /// Logs the event, then wraps the SendEvent call in a lambda given to
        /// ContextMarshaller.MarshalAsync together with Game. When _root's state machine actually
        /// receives "current_unknown" is decided by the marshaller, not by this method.
        /// </summary>
        public void Root_current_unknown()
        {
             Log.Info("Sending event Root current_unknown");
             // The event is a ParamEvent carrying a plain string. A misspelled name still
             // compiles, so the text must match the event name defined on that node's state
             // machine.
             ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("current_unknown")));
        }

        /// <summary>
        /// With marshal true, the default, it logs and hands the same send to
        /// ContextMarshaller.Marshal. With marshal false it calls SendEvent directly on the calling
        /// thread and writes no log line. Every _Sync method below follows this same two-way split.
        /// </summary>
        public void Root_current_unknown_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event Root current_unknown");
            	ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("current_unknown")));
            } else {
            
                // The direct branch skips both the marshaller and the logger, so these sends leave
                // no Info record.
                _root.StateMachine.SendEvent(new ParamEvent<string>("current_unknown"));            
            }                            
        }

        /// <summary>
        /// Sends "default" to the same root state machine that receives "current_unknown". Each of
        /// the two methods sends one fixed name and takes no parameter.
        /// </summary>
        public void Root_default()
        {
             Log.Info("Sending event Root default");
             ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event Root default");
            	ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } else {
            
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));            
            }                            
        }

        /// <summary>
        /// Sends to the button's own state machine. This is separate from its Clicked event, which
        /// the constructor subscribed to, so sending a sound event does not raise
        /// ContestBtnClicked.
        /// </summary>
        public void ContestBtn_click_sound_play()
        {
             Log.Info("Sending event ContestBtn click_sound_play");
             ContextMarshaller.MarshalAsync(Game, () => _contestBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ContestBtn_click_sound_play_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event ContestBtn click_sound_play");
            	ContextMarshaller.Marshal(Game, () => _contestBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
            
                _contestBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));            
            }                            
        }

        /// <summary>
        /// The second of the two sound events a button can receive in this class. The same pair,
        /// click_sound_play and click_sound_default, is offered for five controls.
        /// </summary>
        public void ContestBtn_click_sound_default()
        {
             Log.Info("Sending event ContestBtn click_sound_default");
             ContextMarshaller.MarshalAsync(Game, () => _contestBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ContestBtn_click_sound_default_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event ContestBtn click_sound_default");
            	ContextMarshaller.Marshal(Game, () => _contestBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
            
                _contestBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));            
            }                            
        }

        /// <summary>
        /// Same pattern as the ContestBtn pair, aimed at the rules button's state machine.
        /// </summary>
        public void RulesBtn_click_sound_play()
        {
             Log.Info("Sending event RulesBtn click_sound_play");
             ContextMarshaller.MarshalAsync(Game, () => _rulesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void RulesBtn_click_sound_play_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event RulesBtn click_sound_play");
            	ContextMarshaller.Marshal(Game, () => _rulesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
            
                _rulesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));            
            }                            
        }

        /// <summary>
        /// The only difference from the play variant is the event string "click_sound_default".
        /// </summary>
        public void RulesBtn_click_sound_default()
        {
             Log.Info("Sending event RulesBtn click_sound_default");
             ContextMarshaller.MarshalAsync(Game, () => _rulesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void RulesBtn_click_sound_default_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event RulesBtn click_sound_default");
            	ContextMarshaller.Marshal(Game, () => _rulesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
            
                _rulesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));            
            }                            
        }

        /// <summary>
        /// The check box receives the same two sound event names as the buttons. Only the target
        /// node differs.
        /// </summary>
        public void thisWeekCbx_click_sound_play()
        {
             Log.Info("Sending event thisWeekCbx click_sound_play");
             ContextMarshaller.MarshalAsync(Game, () => _thisWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void thisWeekCbx_click_sound_play_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event thisWeekCbx click_sound_play");
            	ContextMarshaller.Marshal(Game, () => _thisWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
            
                _thisWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));            
            }                            
        }

        /// <summary>
        /// Sends "click_sound_default" to the this-week check box. It does not touch the last-week
        /// check box, which has its own pair below.
        /// </summary>
        public void thisWeekCbx_click_sound_default()
        {
             Log.Info("Sending event thisWeekCbx click_sound_default");
             ContextMarshaller.MarshalAsync(Game, () => _thisWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void thisWeekCbx_click_sound_default_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event thisWeekCbx click_sound_default");
            	ContextMarshaller.Marshal(Game, () => _thisWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
            
                _thisWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));            
            }                            
        }

        /// <summary>
        /// Targets the last-week check box. These methods never synchronize the two check boxes;
        /// any such coupling has to come from callers or from the layout's state machines.
        /// </summary>
        public void lastWeekCbx_click_sound_play()
        {
             Log.Info("Sending event lastWeekCbx click_sound_play");
             ContextMarshaller.MarshalAsync(Game, () => _lastWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void lastWeekCbx_click_sound_play_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event lastWeekCbx click_sound_play");
            	ContextMarshaller.Marshal(Game, () => _lastWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
            
                _lastWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));            
            }                            
        }

        /// <summary>
        /// Sends "click_sound_default" to the last-week check box through the async marshaller.
        /// </summary>
        public void lastWeekCbx_click_sound_default()
        {
             Log.Info("Sending event lastWeekCbx click_sound_default");
             ContextMarshaller.MarshalAsync(Game, () => _lastWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void lastWeekCbx_click_sound_default_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event lastWeekCbx click_sound_default");
            	ContextMarshaller.Marshal(Game, () => _lastWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
            
                _lastWeekCbx.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));            
            }                            
        }

        /// <summary>
        /// LeaderboardInfo accepts six event names: info_5 down to info_1, and hide. All of them go
        /// to the container's state machine, never to the individual text nodes inside it.
        /// </summary>
        public void LeaderboardInfo_info_5()
        {
             Log.Info("Sending event LeaderboardInfo info_5");
             ContextMarshaller.MarshalAsync(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_5")));
        }

        public void LeaderboardInfo_info_5_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LeaderboardInfo info_5");
            	ContextMarshaller.Marshal(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_5")));
            } else {
            
                _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_5"));            
            }                            
        }

        /// <summary>
        /// These methods differ from info_5 only in the string sent. No number is computed, so
        /// adding a level means adding a new pair of methods.
        /// </summary>
        public void LeaderboardInfo_info_4()
        {
             Log.Info("Sending event LeaderboardInfo info_4");
             ContextMarshaller.MarshalAsync(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_4")));
        }

        public void LeaderboardInfo_info_4_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LeaderboardInfo info_4");
            	ContextMarshaller.Marshal(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_4")));
            } else {
            
                _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_4"));            
            }                            
        }

        /// <summary>
        /// Sends "info_3" to the LeaderboardInfo container.
        /// </summary>
        public void LeaderboardInfo_info_3()
        {
             Log.Info("Sending event LeaderboardInfo info_3");
             ContextMarshaller.MarshalAsync(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_3")));
        }

        public void LeaderboardInfo_info_3_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LeaderboardInfo info_3");
            	ContextMarshaller.Marshal(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_3")));
            } else {
            
                _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_3"));            
            }                            
        }

        /// <summary>
        /// Sends "info_2", with the same marshalling split as the other LeaderboardInfo methods.
        /// </summary>
        public void LeaderboardInfo_info_2()
        {
             Log.Info("Sending event LeaderboardInfo info_2");
             ContextMarshaller.MarshalAsync(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_2")));
        }

        public void LeaderboardInfo_info_2_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LeaderboardInfo info_2");
            	ContextMarshaller.Marshal(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_2")));
            } else {
            
                _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_2"));            
            }                            
        }

        /// <summary>
        /// Sends "info_1", the lowest of the numbered events offered for this container.
        /// </summary>
        public void LeaderboardInfo_info_1()
        {
             Log.Info("Sending event LeaderboardInfo info_1");
             ContextMarshaller.MarshalAsync(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_1")));
        }

        public void LeaderboardInfo_info_1_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LeaderboardInfo info_1");
            	ContextMarshaller.Marshal(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_1")));
            } else {
            
                _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_1"));            
            }                            
        }

        /// <summary>
        /// PlayerPanelStates also receives the string "hide", but each method sends to its own
        /// node. Which node gets the event depends on the method called, not on the name.
        /// </summary>
        public void LeaderboardInfo_hide()
        {
             Log.Info("Sending event LeaderboardInfo hide");
             ContextMarshaller.MarshalAsync(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Passing marshal false sends "hide" immediately on the caller's thread, skipping the
        /// marshaller and writing no log line.
        /// </summary>
        public void LeaderboardInfo_hide_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LeaderboardInfo hide");
            	ContextMarshaller.Marshal(Game, () => _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
            
                _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("hide"));            
            }                            
        }

        /// <summary>
        /// The close button lives inside LeaderboardInfo but has its own state machine, which these
        /// sound events target.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
             Log.Info("Sending event CloseBtn click_sound_play");
             ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event CloseBtn click_sound_play");
            	ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
            
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));            
            }                            
        }

        /// <summary>
        /// Sends "click_sound_default" to the close button. Its Clicked event keeps raising
        /// CloseBtnClicked regardless of these sounds.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
             Log.Info("Sending event CloseBtn click_sound_default");
             ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event CloseBtn click_sound_default");
            	ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
            
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));            
            }                            
        }

        /// <summary>
        /// contestLeaderboardPages accepts three event names, and this first one starts with
        /// "HRR_contestLeaderboard". The node holds the page buttons, but these events go to the
        /// container, not to the buttons.
        /// </summary>
        public void contestLeaderboardPages_HRR_contestLeaderboard_2()
        {
             Log.Info("Sending event contestLeaderboardPages HRR_contestLeaderboard_2");
             ContextMarshaller.MarshalAsync(Game, () => _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("HRR_contestLeaderboard_2")));
        }

        public void contestLeaderboardPages_HRR_contestLeaderboard_2_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event contestLeaderboardPages HRR_contestLeaderboard_2");
            	ContextMarshaller.Marshal(Game, () => _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("HRR_contestLeaderboard_2")));
            } else {
            
                _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("HRR_contestLeaderboard_2"));            
            }                            
        }

        /// <summary>
        /// Differs from the previous pair only in the event string "HRR_HRRLeaderboard_2".
        /// </summary>
        public void contestLeaderboardPages_HRR_HRRLeaderboard_2()
        {
             Log.Info("Sending event contestLeaderboardPages HRR_HRRLeaderboard_2");
             ContextMarshaller.MarshalAsync(Game, () => _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("HRR_HRRLeaderboard_2")));
        }

        public void contestLeaderboardPages_HRR_HRRLeaderboard_2_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event contestLeaderboardPages HRR_HRRLeaderboard_2");
            	ContextMarshaller.Marshal(Game, () => _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("HRR_HRRLeaderboard_2")));
            } else {
            
                _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("HRR_HRRLeaderboard_2"));            
            }                            
        }

        /// <summary>
        /// The third page event, "contestLeaderboardOnly", sent to the same container.
        /// </summary>
        public void contestLeaderboardPages_contestLeaderboardOnly()
        {
             Log.Info("Sending event contestLeaderboardPages contestLeaderboardOnly");
             ContextMarshaller.MarshalAsync(Game, () => _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("contestLeaderboardOnly")));
        }

        public void contestLeaderboardPages_contestLeaderboardOnly_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event contestLeaderboardPages contestLeaderboardOnly");
            	ContextMarshaller.Marshal(Game, () => _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("contestLeaderboardOnly")));
            } else {
            
                _contestLeaderboardPages.StateMachine.SendEvent(new ParamEvent<string>("contestLeaderboardOnly"));            
            }                            
        }

        /// <summary>
        /// The event name repeats the node name as a prefix ("timerController_hide"), which is why
        /// the node name appears twice in the method name.
        /// </summary>
        public void timerController_timerController_hide()
        {
             Log.Info("Sending event timerController timerController_hide");
             ContextMarshaller.MarshalAsync(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_hide")));
        }

        public void timerController_timerController_hide_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event timerController timerController_hide");
            	ContextMarshaller.Marshal(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_hide")));
            } else {
            
                _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_hide"));            
            }                            
        }

        /// <summary>
        /// Sends "timerController_show". The countdown texts themselves are never written by this
        /// class.
        /// </summary>
        public void timerController_timerController_show()
        {
             Log.Info("Sending event timerController timerController_show");
             ContextMarshaller.MarshalAsync(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_show")));
        }

        public void timerController_timerController_show_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event timerController timerController_show");
            	ContextMarshaller.Marshal(Game, () => _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_show")));
            } else {
            
                _timerController.StateMachine.SendEvent(new ParamEvent<string>("timerController_show"));            
            }                            
        }

        /// <summary>
        /// PlayerPanelStates has three events here: show_HRR, show and hide.
        /// </summary>
        public void PlayerPanelStates_show_HRR()
        {
             Log.Info("Sending event PlayerPanelStates show_HRR");
             ContextMarshaller.MarshalAsync(Game, () => _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show_HRR")));
        }

        public void PlayerPanelStates_show_HRR_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event PlayerPanelStates show_HRR");
            	ContextMarshaller.Marshal(Game, () => _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show_HRR")));
            } else {
            
                _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show_HRR"));            
            }                            
        }

        /// <summary>
        /// Sends plain "show", which is a different string from "show_HRR". Each is sent only by
        /// its own method.
        /// </summary>
        public void PlayerPanelStates_show()
        {
             Log.Info("Sending event PlayerPanelStates show");
             ContextMarshaller.MarshalAsync(Game, () => _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void PlayerPanelStates_show_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event PlayerPanelStates show");
            	ContextMarshaller.Marshal(Game, () => _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
            
                _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show"));            
            }                            
        }

        /// <summary>
        /// Sends "hide" to the player panel, with the same string as LeaderboardInfo_hide but a
        /// different target.
        /// </summary>
        public void PlayerPanelStates_hide()
        {
             Log.Info("Sending event PlayerPanelStates hide");
             ContextMarshaller.MarshalAsync(Game, () => _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void PlayerPanelStates_hide_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event PlayerPanelStates hide");
            	ContextMarshaller.Marshal(Game, () => _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
            
                _playerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));            
            }                            
        }

        /// <summary>
        /// Sends "dis" to the button's state machine. The Clicked subscription made during
        /// construction stays in place, so whether a click still raises CurrentPlayerButtonClicked
        /// depends on the button node, not on this class.
        /// </summary>
        public void CurrentPlayerButton_dis()
        {
             Log.Info("Sending event CurrentPlayerButton dis");
             ContextMarshaller.MarshalAsync(Game, () => _currentPlayerButton.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void CurrentPlayerButton_dis_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event CurrentPlayerButton dis");
            	ContextMarshaller.Marshal(Game, () => _currentPlayerButton.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
            
                _currentPlayerButton.StateMachine.SendEvent(new ParamEvent<string>("dis"));            
            }                            
        }

        /// <summary>
        /// Sends "up" to the same button's state machine.
        /// </summary>
        public void CurrentPlayerButton_up()
        {
             Log.Info("Sending event CurrentPlayerButton up");
             ContextMarshaller.MarshalAsync(Game, () => _currentPlayerButton.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CurrentPlayerButton_up_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event CurrentPlayerButton up");
            	ContextMarshaller.Marshal(Game, () => _currentPlayerButton.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
            
                _currentPlayerButton.StateMachine.SendEvent(new ParamEvent<string>("up"));            
            }                            
        }

        /// <summary>
        /// Sends "infoController_win" to the first info controller only.
        /// </summary>
        public void infoController_infoController_win()
        {
             Log.Info("Sending event infoController infoController_win");
             ContextMarshaller.MarshalAsync(Game, () => _infoController.StateMachine.SendEvent(new ParamEvent<string>("infoController_win")));
        }

        public void infoController_infoController_win_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event infoController infoController_win");
            	ContextMarshaller.Marshal(Game, () => _infoController.StateMachine.SendEvent(new ParamEvent<string>("infoController_win")));
            } else {
            
                _infoController.StateMachine.SendEvent(new ParamEvent<string>("infoController_win"));            
            }                            
        }

        /// <summary>
        /// Sends "infoController_points" to the first info controller.
        /// </summary>
        public void infoController_infoController_points()
        {
             Log.Info("Sending event infoController infoController_points");
             ContextMarshaller.MarshalAsync(Game, () => _infoController.StateMachine.SendEvent(new ParamEvent<string>("infoController_points")));
        }

        public void infoController_infoController_points_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event infoController infoController_points");
            	ContextMarshaller.Marshal(Game, () => _infoController.StateMachine.SendEvent(new ParamEvent<string>("infoController_points")));
            } else {
            
                _infoController.StateMachine.SendEvent(new ParamEvent<string>("infoController_points"));            
            }                            
        }

        /// <summary>
        /// The race controller receives the same strings, "infoController_win" and
        /// "infoController_points", so the method prefix and not the event name chooses which
        /// controller is targeted.
        /// </summary>
        public void infoControllerRace_infoController_win()
        {
             Log.Info("Sending event infoControllerRace infoController_win");
             ContextMarshaller.MarshalAsync(Game, () => _infoControllerRace.StateMachine.SendEvent(new ParamEvent<string>("infoController_win")));
        }

        public void infoControllerRace_infoController_win_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event infoControllerRace infoController_win");
            	ContextMarshaller.Marshal(Game, () => _infoControllerRace.StateMachine.SendEvent(new ParamEvent<string>("infoController_win")));
            } else {
            
                _infoControllerRace.StateMachine.SendEvent(new ParamEvent<string>("infoController_win"));            
            }                            
        }

        /// <summary>
        /// Sends "infoController_points" to _infoControllerRace. It has no effect on the state
        /// machine of _infoController.
        /// </summary>
        public void infoControllerRace_infoController_points()
        {
             Log.Info("Sending event infoControllerRace infoController_points");
             ContextMarshaller.MarshalAsync(Game, () => _infoControllerRace.StateMachine.SendEvent(new ParamEvent<string>("infoController_points")));
        }

        public void infoControllerRace_infoController_points_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event infoControllerRace infoController_points");
            	ContextMarshaller.Marshal(Game, () => _infoControllerRace.StateMachine.SendEvent(new ParamEvent<string>("infoController_points")));
            } else {
            
                _infoControllerRace.StateMachine.SendEvent(new ParamEvent<string>("infoController_points"));            
            }                            
        }

        /// <summary>
        /// PlaceStates has a show/hide pair whose names start with "place".
        /// </summary>
        public void PlaceStates_placeShow()
        {
             Log.Info("Sending event PlaceStates placeShow");
             ContextMarshaller.MarshalAsync(Game, () => _placeStates.StateMachine.SendEvent(new ParamEvent<string>("placeShow")));
        }

        public void PlaceStates_placeShow_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event PlaceStates placeShow");
            	ContextMarshaller.Marshal(Game, () => _placeStates.StateMachine.SendEvent(new ParamEvent<string>("placeShow")));
            } else {
            
                _placeStates.StateMachine.SendEvent(new ParamEvent<string>("placeShow"));            
            }                            
        }

        /// <summary>
        /// Sends "placeHide". The place text inside is never set here; callers reach it through
        /// PlaceText.
        /// </summary>
        public void PlaceStates_placeHide()
        {
             Log.Info("Sending event PlaceStates placeHide");
             ContextMarshaller.MarshalAsync(Game, () => _placeStates.StateMachine.SendEvent(new ParamEvent<string>("placeHide")));
        }

        public void PlaceStates_placeHide_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event PlaceStates placeHide");
            	ContextMarshaller.Marshal(Game, () => _placeStates.StateMachine.SendEvent(new ParamEvent<string>("placeHide")));
            } else {
            
                _placeStates.StateMachine.SendEvent(new ParamEvent<string>("placeHide"));            
            }                            
        }

        /// <summary>
        /// The strings are "boosterHide" and "boostersShow", one singular and one plural, and they
        /// must be sent exactly as written.
        /// </summary>
        public void BoosterStates_boosterHide()
        {
             Log.Info("Sending event BoosterStates boosterHide");
             ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("boosterHide")));
        }

        public void BoosterStates_boosterHide_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event BoosterStates boosterHide");
            	ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("boosterHide")));
            } else {
            
                _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("boosterHide"));            
            }                            
        }

        /// <summary>
        /// Sends "boostersShow" to the booster states node.
        /// </summary>
        public void BoosterStates_boostersShow()
        {
             Log.Info("Sending event BoosterStates boostersShow");
             ContextMarshaller.MarshalAsync(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("boostersShow")));
        }

        public void BoosterStates_boostersShow_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event BoosterStates boostersShow");
            	ContextMarshaller.Marshal(Game, () => _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("boostersShow")));
            } else {
            
                _boosterStates.StateMachine.SendEvent(new ParamEvent<string>("boostersShow"));            
            }                            
        }

        /// <summary>
        /// Sends "dis" to the loyalty points button, the same event name used for
        /// CurrentPlayerButton.
        /// </summary>
        public void LoyaltyPointsBtn_dis()
        {
             Log.Info("Sending event LoyaltyPointsBtn dis");
             ContextMarshaller.MarshalAsync(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void LoyaltyPointsBtn_dis_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LoyaltyPointsBtn dis");
            	ContextMarshaller.Marshal(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
            
                _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));            
            }                            
        }

        /// <summary>
        /// Sends "up" to the loyalty points button.
        /// </summary>
        public void LoyaltyPointsBtn_up()
        {
             Log.Info("Sending event LoyaltyPointsBtn up");
             ContextMarshaller.MarshalAsync(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void LoyaltyPointsBtn_up_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event LoyaltyPointsBtn up");
            	ContextMarshaller.Marshal(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
            
                _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));            
            }                            
        }

        /// <summary>
        /// Sends "prizeController_show" to the prize container. The three prize texts are not sent
        /// any event.
        /// </summary>
        public void prizeController_prizeController_show()
        {
             Log.Info("Sending event prizeController prizeController_show");
             ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_show")));
        }

        public void prizeController_prizeController_show_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event prizeController prizeController_show");
            	ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_show")));
            } else {
            
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_show"));            
            }                            
        }

        /// <summary>
        /// Sends "prizeController_hide" to the same container.
        /// </summary>
        public void prizeController_prizeController_hide()
        {
             Log.Info("Sending event prizeController prizeController_hide");
             ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_hide")));
        }

        public void prizeController_prizeController_hide_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event prizeController prizeController_hide");
            	ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_hide")));
            } else {
            
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_hide"));            
            }                            
        }

        /// <summary>
        /// Sends "show_bg", one of the two events offered for the HRR_bg node.
        /// </summary>
        public void HRR_bg_show_bg()
        {
             Log.Info("Sending event HRR_bg show_bg");
             ContextMarshaller.MarshalAsync(Game, () => _hRR_bg.StateMachine.SendEvent(new ParamEvent<string>("show_bg")));
        }

        public void HRR_bg_show_bg_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event HRR_bg show_bg");
            	ContextMarshaller.Marshal(Game, () => _hRR_bg.StateMachine.SendEvent(new ParamEvent<string>("show_bg")));
            } else {
            
                _hRR_bg.StateMachine.SendEvent(new ParamEvent<string>("show_bg"));            
            }                            
        }

        /// <summary>
        /// Sends "hide_bg", the last event pair in the class.
        /// </summary>
        public void HRR_bg_hide_bg()
        {
             Log.Info("Sending event HRR_bg hide_bg");
             ContextMarshaller.MarshalAsync(Game, () => _hRR_bg.StateMachine.SendEvent(new ParamEvent<string>("hide_bg")));
        }

        public void HRR_bg_hide_bg_Sync(bool marshal = true)
        {
            		
        	if (marshal)
        	{

            	Log.Info("Sending event HRR_bg hide_bg");
            	ContextMarshaller.Marshal(Game, () => _hRR_bg.StateMachine.SendEvent(new ParamEvent<string>("hide_bg")));
            } else {
            
                _hRR_bg.StateMachine.SendEvent(new ParamEvent<string>("hide_bg"));            
            }                            
        }

		/// <summary>
		/// Virtual so a subclass can react to the click. An override that does not call the base
		/// method stops ContestBtnClicked from being raised.
		/// </summary>
		protected virtual void OnContestBtnClicked()
		{
			Log.Info("ContestBtnClicked");

			// Raising a C# event with no subscribers would throw NullReferenceException, so a
			// click with no listener only logs.
			if (ContestBtnClicked != null)
			{
				ContestBtnClicked();
            }
		}

		/// <summary>
		/// Same relay for the rules button: it logs, then raises RulesBtnClicked if anyone has
		/// subscribed.
		/// </summary>
		protected virtual void OnRulesBtnClicked()
		{
			Log.Info("RulesBtnClicked");

			if (RulesBtnClicked != null)
			{
				RulesBtnClicked();
            }
		}

		/// <summary>
		/// Relays this-week check box clicks. No checked state is read or passed on.
		/// </summary>
		protected virtual void OnthisWeekCbxClicked()
		{
			Log.Info("thisWeekCbxClicked");

			if (thisWeekCbxClicked != null)
			{
				thisWeekCbxClicked();
            }
		}

		/// <summary>
		/// Relays last-week check box clicks, with the same null guard.
		/// </summary>
		protected virtual void OnlastWeekCbxClicked()
		{
			Log.Info("lastWeekCbxClicked");

			if (lastWeekCbxClicked != null)
			{
				lastWeekCbxClicked();
            }
		}

		/// <summary>
		/// Relays clicks on the close button inside LeaderboardInfo. Closing the view is left to
		/// subscribers.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
            }
		}

		/// <summary>
		/// Relays clicks on the HRR contest page button.
		/// </summary>
		protected virtual void OnHRRContestBtnClicked()
		{
			Log.Info("HRRContestBtnClicked");

			if (HRRContestBtnClicked != null)
			{
				HRRContestBtnClicked();
            }
		}

		/// <summary>
		/// Relays clicks on the leaderboard contest page button to the lowercase-named event.
		/// </summary>
		protected virtual void OnleaderboardContestBtnClicked()
		{
			Log.Info("leaderboardContestBtnClicked");

			if (leaderboardContestBtnClicked != null)
			{
				leaderboardContestBtnClicked();
            }
		}

		/// <summary>
		/// Relays clicks on the current player button.
		/// </summary>
		protected virtual void OnCurrentPlayerButtonClicked()
		{
			Log.Info("CurrentPlayerButtonClicked");

			if (CurrentPlayerButtonClicked != null)
			{
				CurrentPlayerButtonClicked();
            }
		}

		/// <summary>
		/// Relays clicks on the loyalty points button, the last of the nine relays wired during
		/// construction.
		/// </summary>
		protected virtual void OnLoyaltyPointsBtnClicked()
		{
			Log.Info("LoyaltyPointsBtnClicked");

			if (LoyaltyPointsBtnClicked != null)
			{
				LoyaltyPointsBtnClicked();
            }
		}

		/// <summary>
		/// The disposing flag is not checked, so the handlers are removed on both paths. Each
		/// removal uses the same method group that was added during construction, which is what
		/// lets the delegate match and be removed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

            // Each removal is guarded by a null check, so Dispose does not throw on a field that
            // was never assigned.
            if (_contestBtn != null) _contestBtn.Clicked -= OnContestBtnClicked;
            if (_rulesBtn != null) _rulesBtn.Clicked -= OnRulesBtnClicked;
            if (_thisWeekCbx != null) _thisWeekCbx.Clicked -= OnthisWeekCbxClicked;
            if (_lastWeekCbx != null) _lastWeekCbx.Clicked -= OnlastWeekCbxClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_hRRContestBtn != null) _hRRContestBtn.Clicked -= OnHRRContestBtnClicked;
            if (_leaderboardContestBtn != null) _leaderboardContestBtn.Clicked -= OnleaderboardContestBtnClicked;
            if (_currentPlayerButton != null) _currentPlayerButton.Clicked -= OnCurrentPlayerButtonClicked;
            if (_loyaltyPointsBtn != null) _loyaltyPointsBtn.Clicked -= OnLoyaltyPointsBtnClicked;
            // The base class is disposed only after all nine handlers are off the child nodes.
            base.Dispose(disposing);
        }
    }
}
