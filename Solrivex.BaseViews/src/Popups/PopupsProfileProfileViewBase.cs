namespace Solrivex.BaseViews.Popups
{
	using System;
	
	using MetroLog;
	
	using Pulse.Scene;
	
	/// <summary>
	///     This partial class takes care of loading and wiring of nodes.
	///     @generated
	///     Do not edit!
	/// </summary>
	public partial class PopupsProfileProfileViewBase : Node
	{

		//------------------- Events ---------------------//

		public event Action faqBtnClicked;

		public event Action CloseTTBtnClicked;

		public event Action infoBTN_11Clicked;

		public event Action infoBTN_10Clicked;

		public event Action infoBTN_9Clicked;

		public event Action infoBTN_8Clicked;

		public event Action infoBTN_7Clicked;

		public event Action infoBTN_6Clicked;

		public event Action infoBTN_5Clicked;

		public event Action infoBTN_4Clicked;

		public event Action infoBTN_3Clicked;

		public event Action infoBTN_2Clicked;

		public event Action ConfirmBtnClicked;

		public event Action infoBTN_1Clicked;

		public event Action EditCountryBtnClicked;

		public event Action PrevBtnClicked;

		public event Action EditGenderBtnClicked;

		public event Action NextBtnClicked;

		public event Action EditBirthBtnClicked;

		public event Action TermsAndConditionBtnClicked;

		public event Action PrivacyPolicyBtnClicked;

		public event Action UserIdBtnClicked;

		public event Action CloseBtnClicked;

		public event Action EditBtnClicked;

		public event Action FBActivityFBConnectBtnClicked;

		public event Action VipTierBtnClicked;

		public event Action RecordsBtnClicked;

		public event Action ProfileBtnClicked;

		public event Action changePictureBtnClicked;

		public event Action PanelCelebrateFriendsFBConnectBtnClicked;

		public event Action CFCheckboxClicked;

		public event Action GameBtn_2Clicked;

		public event Action GameBtn_1Clicked;

		public event Action GameBtn_0Clicked;

		public event Action FBInviteBtnClicked;

		public event Action GameBtnLPClicked;

		public event Action GameBtnClicked;

		//------------------- loaded nodes ---------------------//
		
		public BitmapTextNode Column_8_statesHighRollerRoomText
		{
			get { return _column_8_statesHighRollerRoomText; }
		}

		public BitmapTextNode Column_8_statesPrizeMultiplierText
		{
			get { return _column_8_statesPrizeMultiplierText; }
		}

		public BitmapTextNode Column_8_statesBonusWheelText
		{
			get { return _column_8_statesBonusWheelText; }
		}

		public BitmapTextNode Column_8_statesExtraCoinsText
		{
			get { return _column_8_statesExtraCoinsText; }
		}

		public BitmapTextNode Column_8_statesGiftMultiplierText
		{
			get { return _column_8_statesGiftMultiplierText; }
		}

		public BitmapTextNode Column_8_statesLoyaltyPointsText
		{
			get { return _column_8_statesLoyaltyPointsText; }
		}

		public Node Column_1_states
		{
			get { return _column_1_states; }
		}

		public Node Column_1_statestierUpStates
		{
			get { return _column_1_statestierUpStates; }
		}

		public Node Column_1_statesVIPtierStates
		{
			get { return _column_1_statesVIPtierStates; }
		}

		public BitmapTextNode Column_1_statesWeeklySpecialsText
		{
			get { return _column_1_statesWeeklySpecialsText; }
		}

		public BitmapTextNode Column_1_statesLevelUpText
		{
			get { return _column_1_statesLevelUpText; }
		}

		public BitmapTextNode Column_1_statesTreasureVaultText
		{
			get { return _column_1_statesTreasureVaultText; }
		}

		public BitmapTextNode Column_1_statesPersonalHostText
		{
			get { return _column_1_statesPersonalHostText; }
		}

		public BitmapTextNode Column_1_statesSpecialEventsText
		{
			get { return _column_1_statesSpecialEventsText; }
		}

		public BitmapTextNode Column_1_statesHighRollerRoomText
		{
			get { return _column_1_statesHighRollerRoomText; }
		}

		public BitmapTextNode Column_1_statesPrizeMultiplierText
		{
			get { return _column_1_statesPrizeMultiplierText; }
		}

		public BitmapTextNode Column_1_statesBonusWheelText
		{
			get { return _column_1_statesBonusWheelText; }
		}

		public BitmapTextNode Column_1_statesExtraCoinsText
		{
			get { return _column_1_statesExtraCoinsText; }
		}

		public BitmapTextNode Column_1_statesGiftMultiplierText
		{
			get { return _column_1_statesGiftMultiplierText; }
		}

		public BitmapTextNode Column_1_statesLoyaltyPointsText
		{
			get { return _column_1_statesLoyaltyPointsText; }
		}

		public Node Column_0_states
		{
			get { return _column_0_states; }
		}

		public Node Column_0_statestierUpStates
		{
			get { return _column_0_statestierUpStates; }
		}

		public Node Column_0_statesVIPtierStates
		{
			get { return _column_0_statesVIPtierStates; }
		}

		public BitmapTextNode Column_0_statesWeeklySpecialsText
		{
			get { return _column_0_statesWeeklySpecialsText; }
		}

		public BitmapTextNode Column_0_statesLevelUpText
		{
			get { return _column_0_statesLevelUpText; }
		}

		public BitmapTextNode Column_0_statesTreasureVaultText
		{
			get { return _column_0_statesTreasureVaultText; }
		}

		public BitmapTextNode Column_0_statesPersonalHostText
		{
			get { return _column_0_statesPersonalHostText; }
		}

		public BitmapTextNode Column_0_statesSpecialEventsText
		{
			get { return _column_0_statesSpecialEventsText; }
		}

		public BitmapTextNode Column_0_statesHighRollerRoomText
		{
			get { return _column_0_statesHighRollerRoomText; }
		}

		public BitmapTextNode Column_0_statesPrizeMultiplierText
		{
			get { return _column_0_statesPrizeMultiplierText; }
		}

		public BitmapTextNode Column_0_statesBonusWheelText
		{
			get { return _column_0_statesBonusWheelText; }
		}

		public BitmapTextNode Column_0_statesExtraCoinsText
		{
			get { return _column_0_statesExtraCoinsText; }
		}

		public BitmapTextNode Column_0_statesGiftMultiplierText
		{
			get { return _column_0_statesGiftMultiplierText; }
		}

		public BitmapTextNode Column_0_statesLoyaltyPointsText
		{
			get { return _column_0_statesLoyaltyPointsText; }
		}

		public ButtonNode TermsAndConditionBtn
		{
			get { return _termsAndConditionBtn; }
		}

		public ButtonNode PrivacyPolicyBtn
		{
			get { return _privacyPolicyBtn; }
		}

		public Node TooltipCopied
		{
			get { return _tooltipCopied; }
		}

		public ButtonNode UserIdBtn
		{
			get { return _userIdBtn; }
		}

		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

		public ButtonNode EditBtn
		{
			get { return _editBtn; }
		}

		public Node VipIconStates
		{
			get { return _vipIconStates; }
		}

		public Node Avatar
		{
			get { return _avatar; }
		}

		public Node FBActivity
		{
			get { return _fBActivity; }
		}

		public ButtonNode FBActivityFBConnectBtn
		{
			get { return _fBActivityFBConnectBtn; }
		}

		public ButtonNode VipTierBtn
		{
			get { return _vipTierBtn; }
		}

		public ButtonNode RecordsBtn
		{
			get { return _recordsBtn; }
		}

		public ButtonNode ProfileBtn
		{
			get { return _profileBtn; }
		}

		public ButtonNode ChangePictureBtn
		{
			get { return _changePictureBtn; }
		}

		public BitmapTextNode UserIdText
		{
			get { return _userIdText; }
		}

		public TtfTextNode UserName
		{
			get { return _userName; }
		}

		public Node PanelCelebrateFriends
		{
			get { return _panelCelebrateFriends; }
		}

		public ButtonNode PanelCelebrateFriendsFBConnectBtn
		{
			get { return _panelCelebrateFriendsFBConnectBtn; }
		}

		public CheckBoxNode CFCheckbox
		{
			get { return _cFCheckbox; }
		}

		public Node PanelFavoriteGames
		{
			get { return _panelFavoriteGames; }
		}

		public ButtonNode GameBtn_2
		{
			get { return _gameBtn_2; }
		}

		public Node GameBtn_2MachineIconHolder
		{
			get { return _gameBtn_2MachineIconHolder; }
		}

		public ButtonNode GameBtn_1
		{
			get { return _gameBtn_1; }
		}

		public Node GameBtn_1MachineIconHolder
		{
			get { return _gameBtn_1MachineIconHolder; }
		}

		public ButtonNode GameBtn_0
		{
			get { return _gameBtn_0; }
		}

		public Node GameBtn_0MachineIconHolder
		{
			get { return _gameBtn_0MachineIconHolder; }
		}

		public Node PanelInviteFriends
		{
			get { return _panelInviteFriends; }
		}

		public ButtonNode FBInviteBtn
		{
			get { return _fBInviteBtn; }
		}

		public Node PanelLastPlayedGame
		{
			get { return _panelLastPlayedGame; }
		}

		public ButtonNode GameBtnLP
		{
			get { return _gameBtnLP; }
		}

		public Node GameBtnLPMachineIconHolder
		{
			get { return _gameBtnLPMachineIconHolder; }
		}

		public Node PanelVipClub
		{
			get { return _panelVipClub; }
		}

		public BitmapTextNode VipPercent
		{
			get { return _vipPercent; }
		}

		public Node WofTier
		{
			get { return _wofTier; }
		}

		public Node WofTierVIPtierStates
		{
			get { return _wofTierVIPtierStates; }
		}

		public BitmapTextNode LoyaltyPtsVipText
		{
			get { return _loyaltyPtsVipText; }
		}

		public BitmapTextNode PromotionTimer
		{
			get { return _promotionTimer; }
		}

		public Node NextTier
		{
			get { return _nextTier; }
		}

		public Node NextTierVIPtierStates
		{
			get { return _nextTierVIPtierStates; }
		}

		public Node CurrentTier
		{
			get { return _currentTier; }
		}

		public Node CurrentTierVIPtierStates
		{
			get { return _currentTierVIPtierStates; }
		}

		public ProgressBarNode VipProgressBar
		{
			get { return _vipProgressBar; }
		}

		public Node PanelContest
		{
			get { return _panelContest; }
		}

		public BitmapTextNode ContestNameText
		{
			get { return _contestNameText; }
		}

		public BitmapTextNode ContestText
		{
			get { return _contestText; }
		}

		public Node PanelLevel
		{
			get { return _panelLevel; }
		}

		public BitmapTextNode Level
		{
			get { return _level; }
		}

		public Node PanelContestHRR
		{
			get { return _panelContestHRR; }
		}

		public BitmapTextNode HRRContestNameText
		{
			get { return _hRRContestNameText; }
		}

		public BitmapTextNode HRRContestText
		{
			get { return _hRRContestText; }
		}

		public Node PanelBiggestWin
		{
			get { return _panelBiggestWin; }
		}

		public BitmapTextNode BiggestWinText
		{
			get { return _biggestWinText; }
		}

		public ButtonNode GameBtn
		{
			get { return _gameBtn; }
		}

		public Node GameBtnMachineIconHolder
		{
			get { return _gameBtnMachineIconHolder; }
		}

		///------- the constructor ---------------------///
		///
		/// @param scene to load
		public PopupsProfileProfileViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			this.BoundingRect = root.BoundingRect;
			
			this.AddChild(root);
			
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}
	}
}
