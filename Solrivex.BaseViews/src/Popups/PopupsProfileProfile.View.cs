/*
 * Holds typed references to the nodes of a profile popup scene and exposes many of them through
 * read-only properties. Each protected field stores one node, and each public property is an
 * expression-bodied getter that reads its field on every access, so a field reassigned later is
 * seen at once by callers. Nothing in this declaration assigns any field, so every property
 * returns null until something fills the fields. The column blocks repeat one layout of fourteen
 * nodes for columns 0 through 8, while public getters are declared for columns 2 through 8 only.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Node
    {
        /// <summary>
        /// The root field is published as SceneRoot rather than under a matching name. Its type is
        /// a plain Node, so callers get no button or text members from it without a cast.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Fields are protected, so derived classes can assign or replace them. Outside code
        /// reaches them only through the get-only properties, which offer no setter.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Button fields keep the concrete ButtonNode type so callers can use button members
        /// without casting. The same holds for the text, edit, check box and progress bar fields
        /// further down.
        /// </summary>
        protected ButtonNode _faqBtn;
        /// <summary>
        /// The tooltip group and its close button are two independent references. The class ties no
        /// button to any node, so linking clicks to visibility is left to the code that uses these
        /// references.
        /// </summary>
        protected Node _infoTooltips;
        protected ButtonNode _closeTTBtn;
        /// <summary>
        /// The three error nodes are typed as plain Node and carry no text members here. They are
        /// not linked to the user name or email edit fields they sit beside in this list.
        /// </summary>
        protected Node _errorMessage;
        protected Node _errorUserName;
        protected Node _errorEmail;
        /// <summary>
        /// The numbered info buttons are declared from 11 down to 1 and interleaved with the detail
        /// fields. The order has no runtime effect, because no field here has an initializer.
        /// </summary>
        protected ButtonNode _infoBTN_11;
        protected ButtonNode _infoBTN_10;
        protected ButtonNode _infoBTN_9;
        protected ButtonNode _infoBTN_8;
        protected ButtonNode _infoBTN_7;
        /// <summary>
        /// Country, gender and birth values use TtfTextNode, a display-only text type. Email and
        /// user name use TtfTextEditNode, so only those two are handed out as editable nodes.
        /// </summary>
        protected TtfTextNode _currentCountryTxt;
        protected ButtonNode _infoBTN_6;
        protected TtfTextNode _currentGenderTxt;
        protected ButtonNode _infoBTN_5;
        protected TtfTextNode _currentBirthTxt;
        protected ButtonNode _infoBTN_4;
        /// <summary>
        /// Unlike the other current-value fields, the email field uses the edit type. Code that
        /// treats all current-value fields alike must allow for this difference.
        /// </summary>
        protected TtfTextEditNode _currentEmailTxt;
        protected ButtonNode _infoBTN_3;
        protected TtfTextEditNode _userNameEdit;
        protected ButtonNode _infoBTN_2;
        /// <summary>
        /// The confirm button is stored on its own. Nothing in this class connects it to the edit
        /// fields or the error nodes, so any check before confirming has to live elsewhere.
        /// </summary>
        protected ButtonNode _confirmBtn;
        protected ButtonNode _infoBTN_1;
        protected ButtonNode _editCountryBtn;
        /// <summary>
        /// The previous and next buttons are interleaved with the edit buttons but are separate
        /// references. Nothing here links them to the columns or to any index.
        /// </summary>
        protected ButtonNode _prevBtn;
        protected ButtonNode _editGenderBtn;
        protected ButtonNode _nextBtn;
        protected ButtonNode _editBirthBtn;
        /// <summary>
        /// The touch node is a plain Node with no input members at this level.
        /// </summary>
        protected Node _touch;
        /// <summary>
        /// The container for column states is a separate reference from the nine per-column nodes.
        /// The class keeps no parent-child link between them, so whatever assigns these fields
        /// decides how they relate.
        /// </summary>
        protected Node _columns_states;

        /// <summary>
        /// Each column block has the same fourteen fields: a states node, two sub-state nodes, and
        /// eleven BitmapTextNode labels. No array holds them, so code that picks a column by number
        /// must map that number to the named field by hand.
        /// </summary>
        protected Node _column_2_states;
        protected Node _column_2_statestierUpStates;
        protected Node _column_2_statesVIPtierStates;
        protected BitmapTextNode _column_2_statesWeeklySpecialsText;
        protected BitmapTextNode _column_2_statesLevelUpText;
        protected BitmapTextNode _column_2_statesTreasureVaultText;
        protected BitmapTextNode _column_2_statesPersonalHostText;
        protected BitmapTextNode _column_2_statesSpecialEventsText;
        protected BitmapTextNode _column_2_statesHighRollerRoomText;
        protected BitmapTextNode _column_2_statesPrizeMultiplierText;
        protected BitmapTextNode _column_2_statesBonusWheelText;
        protected BitmapTextNode _column_2_statesExtraCoinsText;
        protected BitmapTextNode _column_2_statesGiftMultiplierText;
        protected BitmapTextNode _column_2_statesLoyaltyPointsText;

        /// <summary>
        /// Column 3 mirrors column 2 field for field. Changing one column's layout means editing
        /// its field block and its getter block together, or the two fall out of step.
        /// </summary>
        protected Node _column_3_states;
        protected Node _column_3_statestierUpStates;
        protected Node _column_3_statesVIPtierStates;
        protected BitmapTextNode _column_3_statesWeeklySpecialsText;
        protected BitmapTextNode _column_3_statesLevelUpText;
        protected BitmapTextNode _column_3_statesTreasureVaultText;
        protected BitmapTextNode _column_3_statesPersonalHostText;
        protected BitmapTextNode _column_3_statesSpecialEventsText;
        protected BitmapTextNode _column_3_statesHighRollerRoomText;
        protected BitmapTextNode _column_3_statesPrizeMultiplierText;
        protected BitmapTextNode _column_3_statesBonusWheelText;
        protected BitmapTextNode _column_3_statesExtraCoinsText;
        protected BitmapTextNode _column_3_statesGiftMultiplierText;
        protected BitmapTextNode _column_3_statesLoyaltyPointsText;

        /// <summary>
        /// Column 4 follows the same fourteen-field pattern. Only the digit in the name tells the
        /// blocks apart.
        /// </summary>
        protected Node _column_4_states;
        protected Node _column_4_statestierUpStates;
        protected Node _column_4_statesVIPtierStates;
        protected BitmapTextNode _column_4_statesWeeklySpecialsText;
        protected BitmapTextNode _column_4_statesLevelUpText;
        protected BitmapTextNode _column_4_statesTreasureVaultText;
        protected BitmapTextNode _column_4_statesPersonalHostText;
        protected BitmapTextNode _column_4_statesSpecialEventsText;
        protected BitmapTextNode _column_4_statesHighRollerRoomText;
        protected BitmapTextNode _column_4_statesPrizeMultiplierText;
        protected BitmapTextNode _column_4_statesBonusWheelText;
        protected BitmapTextNode _column_4_statesExtraCoinsText;
        protected BitmapTextNode _column_4_statesGiftMultiplierText;
        protected BitmapTextNode _column_4_statesLoyaltyPointsText;

        protected Node _column_5_states;
        protected Node _column_5_statestierUpStates;
        protected Node _column_5_statesVIPtierStates;
        protected BitmapTextNode _column_5_statesWeeklySpecialsText;
        protected BitmapTextNode _column_5_statesLevelUpText;
        protected BitmapTextNode _column_5_statesTreasureVaultText;
        protected BitmapTextNode _column_5_statesPersonalHostText;
        protected BitmapTextNode _column_5_statesSpecialEventsText;
        protected BitmapTextNode _column_5_statesHighRollerRoomText;
        protected BitmapTextNode _column_5_statesPrizeMultiplierText;
        protected BitmapTextNode _column_5_statesBonusWheelText;
        protected BitmapTextNode _column_5_statesExtraCoinsText;
        protected BitmapTextNode _column_5_statesGiftMultiplierText;
        protected BitmapTextNode _column_5_statesLoyaltyPointsText;

        /// <summary>
        /// Column 6 repeats the layout. A label added to one column is not added to the others
        /// automatically.
        /// </summary>
        protected Node _column_6_states;
        protected Node _column_6_statestierUpStates;
        protected Node _column_6_statesVIPtierStates;
        protected BitmapTextNode _column_6_statesWeeklySpecialsText;
        protected BitmapTextNode _column_6_statesLevelUpText;
        protected BitmapTextNode _column_6_statesTreasureVaultText;
        protected BitmapTextNode _column_6_statesPersonalHostText;
        protected BitmapTextNode _column_6_statesSpecialEventsText;
        protected BitmapTextNode _column_6_statesHighRollerRoomText;
        protected BitmapTextNode _column_6_statesPrizeMultiplierText;
        protected BitmapTextNode _column_6_statesBonusWheelText;
        protected BitmapTextNode _column_6_statesExtraCoinsText;
        protected BitmapTextNode _column_6_statesGiftMultiplierText;
        protected BitmapTextNode _column_6_statesLoyaltyPointsText;

        protected Node _column_7_states;
        protected Node _column_7_statestierUpStates;
        protected Node _column_7_statesVIPtierStates;
        protected BitmapTextNode _column_7_statesWeeklySpecialsText;
        protected BitmapTextNode _column_7_statesLevelUpText;
        protected BitmapTextNode _column_7_statesTreasureVaultText;
        protected BitmapTextNode _column_7_statesPersonalHostText;
        protected BitmapTextNode _column_7_statesSpecialEventsText;
        protected BitmapTextNode _column_7_statesHighRollerRoomText;
        protected BitmapTextNode _column_7_statesPrizeMultiplierText;
        protected BitmapTextNode _column_7_statesBonusWheelText;
        protected BitmapTextNode _column_7_statesExtraCoinsText;
        protected BitmapTextNode _column_7_statesGiftMultiplierText;
        protected BitmapTextNode _column_7_statesLoyaltyPointsText;

        /// <summary>
        /// Column 8's fields are complete, but fewer of them get public getters than in the other
        /// exposed columns.
        /// </summary>
        protected Node _column_8_states;
        protected Node _column_8_statestierUpStates;
        protected Node _column_8_statesVIPtierStates;
        protected BitmapTextNode _column_8_statesWeeklySpecialsText;
        protected BitmapTextNode _column_8_statesLevelUpText;
        protected BitmapTextNode _column_8_statesTreasureVaultText;
        protected BitmapTextNode _column_8_statesPersonalHostText;
        protected BitmapTextNode _column_8_statesSpecialEventsText;
        protected BitmapTextNode _column_8_statesHighRollerRoomText;
        protected BitmapTextNode _column_8_statesPrizeMultiplierText;
        protected BitmapTextNode _column_8_statesBonusWheelText;
        protected BitmapTextNode _column_8_statesExtraCoinsText;
        protected BitmapTextNode _column_8_statesGiftMultiplierText;
        protected BitmapTextNode _column_8_statesLoyaltyPointsText;

        /// <summary>
        /// Columns 1 and 0 are declared after column 8. In C# the order of fields without
        /// initializers does not matter. No public getter is declared for either column, so only
        /// derived classes can reach them.
        /// </summary>
        protected Node _column_1_states;
        protected Node _column_1_statestierUpStates;
        protected Node _column_1_statesVIPtierStates;
        protected BitmapTextNode _column_1_statesWeeklySpecialsText;
        protected BitmapTextNode _column_1_statesLevelUpText;
        protected BitmapTextNode _column_1_statesTreasureVaultText;
        protected BitmapTextNode _column_1_statesPersonalHostText;
        protected BitmapTextNode _column_1_statesSpecialEventsText;
        protected BitmapTextNode _column_1_statesHighRollerRoomText;
        protected BitmapTextNode _column_1_statesPrizeMultiplierText;
        protected BitmapTextNode _column_1_statesBonusWheelText;
        protected BitmapTextNode _column_1_statesExtraCoinsText;
        protected BitmapTextNode _column_1_statesGiftMultiplierText;
        protected BitmapTextNode _column_1_statesLoyaltyPointsText;

        /// <summary>
        /// Column 0 uses the same suffixes as every other column, including the two sub-state
        /// nodes.
        /// </summary>
        protected Node _column_0_states;
        protected Node _column_0_statestierUpStates;
        protected Node _column_0_statesVIPtierStates;
        protected BitmapTextNode _column_0_statesWeeklySpecialsText;
        protected BitmapTextNode _column_0_statesLevelUpText;
        protected BitmapTextNode _column_0_statesTreasureVaultText;
        protected BitmapTextNode _column_0_statesPersonalHostText;
        protected BitmapTextNode _column_0_statesSpecialEventsText;
        protected BitmapTextNode _column_0_statesHighRollerRoomText;
        protected BitmapTextNode _column_0_statesPrizeMultiplierText;
        protected BitmapTextNode _column_0_statesBonusWheelText;
        protected BitmapTextNode _column_0_statesExtraCoinsText;
        protected BitmapTextNode _column_0_statesGiftMultiplierText;
        protected BitmapTextNode _column_0_statesLoyaltyPointsText;

        /// <summary>
        /// The terms and privacy buttons are plain ButtonNode references with no public getter.
        /// Only derived classes can wire them.
        /// </summary>
        protected ButtonNode _termsAndConditionBtn;
        protected ButtonNode _privacyPolicyBtn;
        /// <summary>
        /// No field from here to the end of the list has a public getter. Every node below is
        /// reachable only through its protected field.
        /// </summary>
        protected Node _tooltipCopied;
        protected ButtonNode _userIdBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _editBtn;
        protected Node _vipIconStates;
        /// <summary>
        /// The avatar is a plain Node. Changing the picture is tied to a separate button field, and
        /// nothing here links the two.
        /// </summary>
        protected Node _avatar;
        protected Node _fBActivity;
        /// <summary>
        /// Two connect buttons sit in different panels and are stored separately. Each needs its
        /// own wiring, because nothing here shares one handler between them.
        /// </summary>
        protected ButtonNode _fBActivityFBConnectBtn;
        protected ButtonNode _vipTierBtn;
        protected ButtonNode _recordsBtn;
        protected ButtonNode _profileBtn;
        protected ButtonNode _changePictureBtn;
        protected BitmapTextNode _userIdText;
        protected TtfTextNode _userName;
        protected Node _panelCelebrateFriends;
        protected ButtonNode _panelCelebrateFriendsFBConnectBtn;
        /// <summary>
        /// This is the only CheckBoxNode in the class. Its checked state lives on the node, not in
        /// a field of this class.
        /// </summary>
        protected CheckBoxNode _cFCheckbox;
        protected Node _panelFavoriteGames;
        /// <summary>
        /// The three game buttons, numbered 2 down to 0, each pair with an icon holder node. The
        /// pairing exists only through the names, so a new slot needs both fields.
        /// </summary>
        protected ButtonNode _gameBtn_2;
        protected Node _gameBtn_2MachineIconHolder;
        protected ButtonNode _gameBtn_1;
        protected Node _gameBtn_1MachineIconHolder;
        protected ButtonNode _gameBtn_0;
        protected Node _gameBtn_0MachineIconHolder;
        protected Node _panelInviteFriends;
        protected ButtonNode _fBInviteBtn;
        protected Node _panelLastPlayedGame;
        /// <summary>
        /// The last-played game uses the same button-plus-icon-holder pair as the numbered games.
        /// </summary>
        protected ButtonNode _gameBtnLP;
        protected Node _gameBtnLPMachineIconHolder;
        protected Node _panelVipClub;
        /// <summary>
        /// The percentage is a BitmapTextNode, so it reaches the screen as text. The progress bar
        /// is a separate field, and nothing here keeps the two in step.
        /// </summary>
        protected BitmapTextNode _vipPercent;
        protected Node _wofTier;
        protected Node _wofTierVIPtierStates;
        protected BitmapTextNode _loyaltyPtsVipText;
        /// <summary>
        /// The timer is stored as text only. The class has no timing logic, so any countdown must
        /// rewrite this node from outside.
        /// </summary>
        protected BitmapTextNode _promotionTimer;
        /// <summary>
        /// The next and current tier nodes each have their own tier-states child reference, the
        /// same suffix used in every column block.
        /// </summary>
        protected Node _nextTier;
        protected Node _nextTierVIPtierStates;
        protected Node _currentTier;
        protected Node _currentTierVIPtierStates;
        /// <summary>
        /// This is the class's only ProgressBarNode.
        /// </summary>
        protected ProgressBarNode _vipProgressBar;
        protected Node _panelContest;
        /// <summary>
        /// The contest panel and the second contest panel share one shape: a name text and a value
        /// text.
        /// </summary>
        protected BitmapTextNode _contestNameText;
        protected BitmapTextNode _contestText;
        protected Node _panelLevel;
        /// <summary>
        /// The level value is held as bitmap text. Any number shown here must be formatted into a
        /// string first.
        /// </summary>
        protected BitmapTextNode _level;
        protected Node _panelContestHRR;
        protected BitmapTextNode _hRRContestNameText;
        protected BitmapTextNode _hRRContestText;
        protected Node _panelBiggestWin;
        protected BitmapTextNode _biggestWinText;
        /// <summary>
        /// The unnumbered game button and its icon holder follow the same pairing as the numbered
        /// slots.
        /// </summary>
        protected ButtonNode _gameBtn;
        protected Node _gameBtnMachineIconHolder;

        /// <summary>
        /// The getters compute nothing. Each read returns the field's current value, including null
        /// before assignment.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode FaqBtn => _faqBtn;
        public Node InfoTooltips => _infoTooltips;
        public ButtonNode CloseTTBtn => _closeTTBtn;
        public Node ErrorMessage => _errorMessage;
        public Node ErrorUserName => _errorUserName;
        public Node ErrorEmail => _errorEmail;
        /// <summary>
        /// The info buttons are exposed in the same 11-to-1 order as their fields.
        /// </summary>
        public ButtonNode InfoBTN_11 => _infoBTN_11;
        public ButtonNode InfoBTN_10 => _infoBTN_10;
        public ButtonNode InfoBTN_9 => _infoBTN_9;
        public ButtonNode InfoBTN_8 => _infoBTN_8;
        public ButtonNode InfoBTN_7 => _infoBTN_7;
        public TtfTextNode CurrentCountryTxt => _currentCountryTxt;
        public ButtonNode InfoBTN_6 => _infoBTN_6;
        public TtfTextNode CurrentGenderTxt => _currentGenderTxt;
        public ButtonNode InfoBTN_5 => _infoBTN_5;
        public TtfTextNode CurrentBirthTxt => _currentBirthTxt;
        public ButtonNode InfoBTN_4 => _infoBTN_4;
        /// <summary>
        /// Both of these getters return edit nodes, so callers can read or change the entered text
        /// directly on the returned node.
        /// </summary>
        public TtfTextEditNode CurrentEmailTxt => _currentEmailTxt;
        public ButtonNode InfoBTN_3 => _infoBTN_3;
        public TtfTextEditNode UserNameEdit => _userNameEdit;
        public ButtonNode InfoBTN_2 => _infoBTN_2;
        public ButtonNode ConfirmBtn => _confirmBtn;
        public ButtonNode InfoBTN_1 => _infoBTN_1;
        public ButtonNode EditCountryBtn => _editCountryBtn;
        public ButtonNode PrevBtn => _prevBtn;
        public ButtonNode EditGenderBtn => _editGenderBtn;
        public ButtonNode NextBtn => _nextBtn;
        public ButtonNode EditBirthBtn => _editBirthBtn;
        public Node Touch => _touch;
        /// <summary>
        /// The column container getter is independent of the per-column getters that follow.
        /// </summary>
        public Node Columns_states => _columns_states;

        /// <summary>
        /// The column getters map one-to-one onto the field blocks, starting at column 2. Columns 0
        /// and 1 have no getters at all.
        /// </summary>
        public Node Column_2_states => _column_2_states;
        public Node Column_2_statestierUpStates => _column_2_statestierUpStates;
        public Node Column_2_statesVIPtierStates => _column_2_statesVIPtierStates;
        public BitmapTextNode Column_2_statesWeeklySpecialsText => _column_2_statesWeeklySpecialsText;
        public BitmapTextNode Column_2_statesLevelUpText => _column_2_statesLevelUpText;
        public BitmapTextNode Column_2_statesTreasureVaultText => _column_2_statesTreasureVaultText;
        public BitmapTextNode Column_2_statesPersonalHostText => _column_2_statesPersonalHostText;
        public BitmapTextNode Column_2_statesSpecialEventsText => _column_2_statesSpecialEventsText;
        public BitmapTextNode Column_2_statesHighRollerRoomText => _column_2_statesHighRollerRoomText;
        public BitmapTextNode Column_2_statesPrizeMultiplierText => _column_2_statesPrizeMultiplierText;
        public BitmapTextNode Column_2_statesBonusWheelText => _column_2_statesBonusWheelText;
        public BitmapTextNode Column_2_statesExtraCoinsText => _column_2_statesExtraCoinsText;
        public BitmapTextNode Column_2_statesGiftMultiplierText => _column_2_statesGiftMultiplierText;
        public BitmapTextNode Column_2_statesLoyaltyPointsText => _column_2_statesLoyaltyPointsText;

        /// <summary>
        /// Column 3's getters repeat column 2's set exactly, suffix for suffix.
        /// </summary>
        public Node Column_3_states => _column_3_states;
        public Node Column_3_statestierUpStates => _column_3_statestierUpStates;
        public Node Column_3_statesVIPtierStates => _column_3_statesVIPtierStates;
        public BitmapTextNode Column_3_statesWeeklySpecialsText => _column_3_statesWeeklySpecialsText;
        public BitmapTextNode Column_3_statesLevelUpText => _column_3_statesLevelUpText;
        public BitmapTextNode Column_3_statesTreasureVaultText => _column_3_statesTreasureVaultText;
        public BitmapTextNode Column_3_statesPersonalHostText => _column_3_statesPersonalHostText;
        public BitmapTextNode Column_3_statesSpecialEventsText => _column_3_statesSpecialEventsText;
        public BitmapTextNode Column_3_statesHighRollerRoomText => _column_3_statesHighRollerRoomText;
        public BitmapTextNode Column_3_statesPrizeMultiplierText => _column_3_statesPrizeMultiplierText;
        public BitmapTextNode Column_3_statesBonusWheelText => _column_3_statesBonusWheelText;
        public BitmapTextNode Column_3_statesExtraCoinsText => _column_3_statesExtraCoinsText;
        public BitmapTextNode Column_3_statesGiftMultiplierText => _column_3_statesGiftMultiplierText;
        public BitmapTextNode Column_3_statesLoyaltyPointsText => _column_3_statesLoyaltyPointsText;

        public Node Column_4_states => _column_4_states;
        public Node Column_4_statestierUpStates => _column_4_statestierUpStates;
        public Node Column_4_statesVIPtierStates => _column_4_statesVIPtierStates;
        public BitmapTextNode Column_4_statesWeeklySpecialsText => _column_4_statesWeeklySpecialsText;
        public BitmapTextNode Column_4_statesLevelUpText => _column_4_statesLevelUpText;
        public BitmapTextNode Column_4_statesTreasureVaultText => _column_4_statesTreasureVaultText;
        public BitmapTextNode Column_4_statesPersonalHostText => _column_4_statesPersonalHostText;
        public BitmapTextNode Column_4_statesSpecialEventsText => _column_4_statesSpecialEventsText;
        public BitmapTextNode Column_4_statesHighRollerRoomText => _column_4_statesHighRollerRoomText;
        public BitmapTextNode Column_4_statesPrizeMultiplierText => _column_4_statesPrizeMultiplierText;
        public BitmapTextNode Column_4_statesBonusWheelText => _column_4_statesBonusWheelText;
        public BitmapTextNode Column_4_statesExtraCoinsText => _column_4_statesExtraCoinsText;
        public BitmapTextNode Column_4_statesGiftMultiplierText => _column_4_statesGiftMultiplierText;
        public BitmapTextNode Column_4_statesLoyaltyPointsText => _column_4_statesLoyaltyPointsText;

        /// <summary>
        /// Column 5 exposes all fourteen of its nodes, like columns 2, 3, 4, 6 and 7.
        /// </summary>
        public Node Column_5_states => _column_5_states;
        public Node Column_5_statestierUpStates => _column_5_statestierUpStates;
        public Node Column_5_statesVIPtierStates => _column_5_statesVIPtierStates;
        public BitmapTextNode Column_5_statesWeeklySpecialsText => _column_5_statesWeeklySpecialsText;
        public BitmapTextNode Column_5_statesLevelUpText => _column_5_statesLevelUpText;
        public BitmapTextNode Column_5_statesTreasureVaultText => _column_5_statesTreasureVaultText;
        public BitmapTextNode Column_5_statesPersonalHostText => _column_5_statesPersonalHostText;
        public BitmapTextNode Column_5_statesSpecialEventsText => _column_5_statesSpecialEventsText;
        public BitmapTextNode Column_5_statesHighRollerRoomText => _column_5_statesHighRollerRoomText;
        public BitmapTextNode Column_5_statesPrizeMultiplierText => _column_5_statesPrizeMultiplierText;
        public BitmapTextNode Column_5_statesBonusWheelText => _column_5_statesBonusWheelText;
        public BitmapTextNode Column_5_statesExtraCoinsText => _column_5_statesExtraCoinsText;
        public BitmapTextNode Column_5_statesGiftMultiplierText => _column_5_statesGiftMultiplierText;
        public BitmapTextNode Column_5_statesLoyaltyPointsText => _column_5_statesLoyaltyPointsText;

        public Node Column_6_states => _column_6_states;
        public Node Column_6_statestierUpStates => _column_6_statestierUpStates;
        public Node Column_6_statesVIPtierStates => _column_6_statesVIPtierStates;
        public BitmapTextNode Column_6_statesWeeklySpecialsText => _column_6_statesWeeklySpecialsText;
        public BitmapTextNode Column_6_statesLevelUpText => _column_6_statesLevelUpText;
        public BitmapTextNode Column_6_statesTreasureVaultText => _column_6_statesTreasureVaultText;
        public BitmapTextNode Column_6_statesPersonalHostText => _column_6_statesPersonalHostText;
        public BitmapTextNode Column_6_statesSpecialEventsText => _column_6_statesSpecialEventsText;
        public BitmapTextNode Column_6_statesHighRollerRoomText => _column_6_statesHighRollerRoomText;
        public BitmapTextNode Column_6_statesPrizeMultiplierText => _column_6_statesPrizeMultiplierText;
        public BitmapTextNode Column_6_statesBonusWheelText => _column_6_statesBonusWheelText;
        public BitmapTextNode Column_6_statesExtraCoinsText => _column_6_statesExtraCoinsText;
        public BitmapTextNode Column_6_statesGiftMultiplierText => _column_6_statesGiftMultiplierText;
        public BitmapTextNode Column_6_statesLoyaltyPointsText => _column_6_statesLoyaltyPointsText;

        public Node Column_7_states => _column_7_states;
        public Node Column_7_statestierUpStates => _column_7_statestierUpStates;
        public Node Column_7_statesVIPtierStates => _column_7_statesVIPtierStates;
        public BitmapTextNode Column_7_statesWeeklySpecialsText => _column_7_statesWeeklySpecialsText;
        public BitmapTextNode Column_7_statesLevelUpText => _column_7_statesLevelUpText;
        public BitmapTextNode Column_7_statesTreasureVaultText => _column_7_statesTreasureVaultText;
        public BitmapTextNode Column_7_statesPersonalHostText => _column_7_statesPersonalHostText;
        public BitmapTextNode Column_7_statesSpecialEventsText => _column_7_statesSpecialEventsText;
        public BitmapTextNode Column_7_statesHighRollerRoomText => _column_7_statesHighRollerRoomText;
        public BitmapTextNode Column_7_statesPrizeMultiplierText => _column_7_statesPrizeMultiplierText;
        public BitmapTextNode Column_7_statesBonusWheelText => _column_7_statesBonusWheelText;
        public BitmapTextNode Column_7_statesExtraCoinsText => _column_7_statesExtraCoinsText;
        public BitmapTextNode Column_7_statesGiftMultiplierText => _column_7_statesGiftMultiplierText;
        public BitmapTextNode Column_7_statesLoyaltyPointsText => _column_7_statesLoyaltyPointsText;

        /// <summary>
        /// For column 8, getters cover the states node, its two sub-state nodes and five labels.
        /// The HighRollerRoom, PrizeMultiplier, BonusWheel, ExtraCoins, GiftMultiplier and
        /// LoyaltyPoints labels stay reachable only through their protected fields.
        /// </summary>
        public Node Column_8_states => _column_8_states;
        public Node Column_8_statestierUpStates => _column_8_statestierUpStates;
        public Node Column_8_statesVIPtierStates => _column_8_statesVIPtierStates;
        public BitmapTextNode Column_8_statesWeeklySpecialsText => _column_8_statesWeeklySpecialsText;
        public BitmapTextNode Column_8_statesLevelUpText => _column_8_statesLevelUpText;
        public BitmapTextNode Column_8_statesTreasureVaultText => _column_8_statesTreasureVaultText;
        public BitmapTextNode Column_8_statesPersonalHostText => _column_8_statesPersonalHostText;
        /// <summary>
        /// This is the last public getter of the class. Fields declared after the column blocks
        /// have no getters.
        /// </summary>
        public BitmapTextNode Column_8_statesSpecialEventsText => _column_8_statesSpecialEventsText;
    }
}
