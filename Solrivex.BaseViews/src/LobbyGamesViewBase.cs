/*
 * Binds named nodes of a lobby scene graph to typed fields and lets callers drive those nodes'
 * state machines with named events. InitializeComponent takes the root node and finds each
 * required child by name. It throws ViewVerificationException at the first one that is missing,
 * then attaches click handlers to the button nodes. Each event string gets a pair of sender
 * methods: one queues the SendEvent call through Game.MarshalAsync, and the other either goes
 * through Game.Marshal or calls SendEvent directly. The senders dereference fields that
 * InitializeComponent fills, so it must run first.
 */
using Pulse;

namespace Solrivex.BaseViews
{
    public partial class LobbyGamesViewBase : Pulse.Scene.Node
    {		
		/// <summary>
		/// Several searches start from a node found earlier rather than from _root. This is how a
		/// name such as LevelLockText or BonusCoinsText, which appears under more than one parent,
		/// resolves to the copy under the intended parent. Moving a child lookup above its parent's
		/// lookup would dereference a field this call has not yet assigned. The first missing node
		/// aborts the method with that field's name in the message, so later fields and all click
		/// subscriptions are left unassigned. Handlers are added with +=, so a second call on the
		/// same instance would attach every handler twice.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_topPanelContainer = this._root.BfSearch<Pulse.Scene.Node>("TopPanelContainer");
			if(_topPanelContainer == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topPanelContainer");
			}
					
			_highRollerRoomUnlockedTooltip = this._root.BfSearch<Pulse.Scene.Node>("HighRollerRoomUnlockedTooltip");
			if(_highRollerRoomUnlockedTooltip == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _highRollerRoomUnlockedTooltip");
			}
					
			_tooltipLevelText = this._highRollerRoomUnlockedTooltip.BfSearch<Pulse.Scene.BitmapTextNode>("TooltipLevelText");
			if(_tooltipLevelText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipLevelText");
			}
					
			_tooltipContent = this._highRollerRoomUnlockedTooltip.BfSearch<Pulse.Scene.Node>("TooltipContent");
			if(_tooltipContent == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipContent");
			}
					
			_minBalanceTxt = this._tooltipContent.BfSearch<Pulse.Scene.BitmapTextNode>("minBalanceTxt");
			if(_minBalanceTxt == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minBalanceTxt");
			}
					
			_bonusPopup = this._root.BfSearch<Pulse.Scene.Node>("BonusPopup");
			if(_bonusPopup == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusPopup");
			}
					
			_closePopupBtn = this._bonusPopup.BfSearch<Pulse.Scene.ButtonNode>("ClosePopupBtn");
			if(_closePopupBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closePopupBtn");
			}
					
			_collcetBtn = this._bonusPopup.BfSearch<Pulse.Scene.ButtonNode>("CollcetBtn");
			if(_collcetBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collcetBtn");
			}
					
			_playBtn = this._bonusPopup.BfSearch<Pulse.Scene.ButtonNode>("PlayBtn");
			if(_playBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playBtn");
			}
					
			_rewardMultiplierText = this._bonusPopup.BfSearch<Pulse.Scene.BitmapTextNode>("RewardMultiplierText");
			if(_rewardMultiplierText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rewardMultiplierText");
			}
					
			_bonusPopupBonusCoinsText = this._bonusPopup.BfSearch<Pulse.Scene.BitmapTextNode>("BonusCoinsText");
			if(_bonusPopupBonusCoinsText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusPopupBonusCoinsText");
			}
					
			_touchBG = this._bonusPopup.BfSearch<Pulse.Scene.Node>("TouchBG");
			if(_touchBG == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touchBG");
			}
					
			_coinAnim = this._root.BfSearch<Pulse.Scene.Node>("CoinAnim");
			if(_coinAnim == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinAnim");
			}
					
			_inboxContainer = this._root.BfSearch<Pulse.Scene.Node>("InboxContainer");
			if(_inboxContainer == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inboxContainer");
			}
					
			_termsBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("TermsBtn");
			if(_termsBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _termsBtn");
			}
					
			_privacyBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("PrivacyBtn");
			if(_privacyBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _privacyBtn");
			}
					
			_treasureBoxPlaceLobby0 = this._root.BfSearch<Pulse.Scene.Node>("TreasureBoxPlaceLobby0");
			if(_treasureBoxPlaceLobby0 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _treasureBoxPlaceLobby0");
			}
					
			_special_event_ribbon = this._root.BfSearch<Pulse.Scene.Node>("special_event_ribbon");
			if(_special_event_ribbon == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _special_event_ribbon");
			}
					
			_early_access_ribbon = this._root.BfSearch<Pulse.Scene.Node>("early_access_ribbon");
			if(_early_access_ribbon == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _early_access_ribbon");
			}
					
			_highRollerRoomBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("HighRollerRoomBtn");
			if(_highRollerRoomBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _highRollerRoomBtn");
			}
					
			_highRollerRoomBtnLevelLockText = this._highRollerRoomBtn.BfSearch<Pulse.Scene.BitmapTextNode>("LevelLockText");
			if(_highRollerRoomBtnLevelLockText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _highRollerRoomBtnLevelLockText");
			}
					
			_contestsBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("ContestsBtn");
			if(_contestsBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestsBtn");
			}
					
			_contestsBtnLevelLockText = this._contestsBtn.BfSearch<Pulse.Scene.BitmapTextNode>("LevelLockText");
			if(_contestsBtnLevelLockText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestsBtnLevelLockText");
			}
					
			_lockTooltipController = this._contestsBtn.BfSearch<Pulse.Scene.Node>("lockTooltipController");
			if(_lockTooltipController == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lockTooltipController");
			}
					
			_lock = this._lockTooltipController.BfSearch<Pulse.Scene.Node>("Lock");
			if(_lock == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lock");
			}
					
			_levelText = this._lock.BfSearch<Pulse.Scene.BitmapTextNode>("LevelText");
			if(_levelText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelText");
			}
					
			_levelTxt = this._lockTooltipController.BfSearch<Pulse.Scene.BitmapTextNode>("levelTxt");
			if(_levelTxt == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelTxt");
			}
					
			_gWheelsBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("GWheelsBtn");
			if(_gWheelsBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gWheelsBtn");
			}
					
			_gwheelsTooltipController = this._gWheelsBtn.BfSearch<Pulse.Scene.Node>("gwheelsTooltipController");
			if(_gwheelsTooltipController == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gwheelsTooltipController");
			}
					
			_notification = this._gWheelsBtn.BfSearch<Pulse.Scene.Node>("Notification");
			if(_notification == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _notification");
			}
					
			_numberNotifications = this._notification.BfSearch<Pulse.Scene.BitmapTextNode>("NumberNotifications");
			if(_numberNotifications == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _numberNotifications");
			}
					
			_gWheelsBtnLevelLockText = this._gWheelsBtn.BfSearch<Pulse.Scene.BitmapTextNode>("LevelLockText");
			if(_gWheelsBtnLevelLockText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gWheelsBtnLevelLockText");
			}
					
			_profileVipStates = this._root.BfSearch<Pulse.Scene.Node>("ProfileVipStates");
			if(_profileVipStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _profileVipStates");
			}
					
			_profileBtn = this._profileVipStates.BfSearch<Pulse.Scene.ButtonNode>("ProfileBtn");
			if(_profileBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _profileBtn");
			}
					
			_avatarTooltipController = this._profileBtn.BfSearch<Pulse.Scene.Node>("avatarTooltipController");
			if(_avatarTooltipController == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _avatarTooltipController");
			}
					
			_tierStates = this._profileBtn.BfSearch<Pulse.Scene.Node>("TierStates");
			if(_tierStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tierStates");
			}
					
			_secondsText = this._profileBtn.BfSearch<Pulse.Scene.BitmapTextNode>("SecondsText");
			if(_secondsText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _secondsText");
			}
					
			_minutesText = this._profileBtn.BfSearch<Pulse.Scene.BitmapTextNode>("MinutesText");
			if(_minutesText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minutesText");
			}
					
			_hoursText = this._profileBtn.BfSearch<Pulse.Scene.BitmapTextNode>("HoursText");
			if(_hoursText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hoursText");
			}
					
			_avatar = this._profileBtn.BfSearch<Pulse.Scene.Node>("avatar");
			if(_avatar == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _avatar");
			}
					
			_avatarModes = this._avatar.BfSearch<Pulse.Scene.Node>("AvatarModes");
			if(_avatarModes == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _avatarModes");
			}
					
			_icon = this._avatarModes.BfSearch<Pulse.Scene.Node>("icon");
			if(_icon == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _icon");
			}
					
			_timeBonusBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("TimeBonusBtn");
			if(_timeBonusBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timeBonusBtn");
			}
					
			_timeBonusBtnBonusCoinsText = this._timeBonusBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BonusCoinsText");
			if(_timeBonusBtnBonusCoinsText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timeBonusBtnBonusCoinsText");
			}
					
			_bonusMsgText = this._timeBonusBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BonusMsgText");
			if(_bonusMsgText == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusMsgText");
			}
					
			_countdownProgress = this._timeBonusBtn.BfSearch<Pulse.Scene.ProgressBarNode>("CountdownProgress");
			if(_countdownProgress == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _countdownProgress");
			}
					
			_labelStates = this._timeBonusBtn.BfSearch<Pulse.Scene.Node>("LabelStates");
			if(_labelStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _labelStates");
			}
					
			_timerStates = this._timeBonusBtn.BfSearch<Pulse.Scene.Node>("timerStates");
			if(_timerStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
			}
					
			_hours = this._timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("hours");
			if(_hours == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hours");
			}
					
			_pageIndicatorPlace = this._root.BfSearch<Pulse.Scene.Node>("PageIndicatorPlace");
			if(_pageIndicatorPlace == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pageIndicatorPlace");
			}
					
			_indicatorHolderLeft_1 = this._root.BfSearch<Pulse.Scene.Node>("indicatorHolderLeft_1");
			if(_indicatorHolderLeft_1 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorHolderLeft_1");
			}
					
			_indicatorHolderLeft_0 = this._root.BfSearch<Pulse.Scene.Node>("indicatorHolderLeft_0");
			if(_indicatorHolderLeft_0 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorHolderLeft_0");
			}
					
			_indicatorHolderRight_1 = this._root.BfSearch<Pulse.Scene.Node>("indicatorHolderRight_1");
			if(_indicatorHolderRight_1 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorHolderRight_1");
			}
					
			_indicatorHolderRight_0 = this._root.BfSearch<Pulse.Scene.Node>("indicatorHolderRight_0");
			if(_indicatorHolderRight_0 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorHolderRight_0");
			}
					
			_scrollingRightBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("ScrollingRightBtn");
			if(_scrollingRightBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingRightBtn");
			}
					
			_scrollingLeftBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("ScrollingLeftBtn");
			if(_scrollingLeftBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingLeftBtn");
			}
					
			_gamesScrollingArea = this._root.BfSearch<Pulse.Scene.Node>("GamesScrollingArea");
			if(_gamesScrollingArea == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gamesScrollingArea");
			}
					
			_intercomHolder = this._root.BfSearch<Pulse.Scene.Node>("intercomHolder");
			if(_intercomHolder == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _intercomHolder");
			}
					
			_touch2 = this._root.BfSearch<Pulse.Scene.Node>("Touch2");
			if(_touch2 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touch2");
			}
					
			_touch1 = this._root.BfSearch<Pulse.Scene.Node>("Touch1");
			if(_touch1 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touch1");
			}
					
			_bgController = this._root.BfSearch<Pulse.Scene.Node>("bgController");
			if(_bgController == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bgController");
			}
					
			_challengesBtn = this._root.BfSearch<Pulse.Scene.ButtonNode>("ChallengesBtn");
			if(_challengesBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _challengesBtn");
			}
					
			_challengeMultiplier = this._challengesBtn.BfSearch<Pulse.Scene.BitmapTextNode>("ChallengeMultiplier");
			if(_challengeMultiplier == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _challengeMultiplier");
			}
					
			_challenge_tip = this._root.BfSearch<Pulse.Scene.Node>("challenge_tip");
			if(_challenge_tip == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _challenge_tip");
			}
					
			_tipchallenge = this._root.BfSearch<Pulse.Scene.Node>("Tipchallenge");
			if(_tipchallenge == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tipchallenge");
			}
					
			_numberChallenge = this._tipchallenge.BfSearch<Pulse.Scene.BitmapTextNode>("NumberChallenge");
			if(_numberChallenge == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _numberChallenge");
			}
					
			_tipgifts = this._root.BfSearch<Pulse.Scene.Node>("Tipgifts");
			if(_tipgifts == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tipgifts");
			}
					
			_numberGifts = this._tipgifts.BfSearch<Pulse.Scene.BitmapTextNode>("NumberGifts");
			if(_numberGifts == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _numberGifts");
			}
						
			_closePopupBtn.Clicked += OnClosePopupBtnClicked;
			
			_collcetBtn.Clicked += OnCollcetBtnClicked;
			
			_playBtn.Clicked += OnPlayBtnClicked;
			
			_termsBtn.Clicked += OnTermsBtnClicked;
			
			_privacyBtn.Clicked += OnPrivacyBtnClicked;
			
			_highRollerRoomBtn.Clicked += OnHighRollerRoomBtnClicked;
			
			_contestsBtn.Clicked += OnContestsBtnClicked;
			
			_gWheelsBtn.Clicked += OnGWheelsBtnClicked;
			
			_profileBtn.Clicked += OnProfileBtnClicked;
			
			_timeBonusBtn.Clicked += OnTimeBonusBtnClicked;
			
			_scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
			
			_scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
			
			_challengesBtn.Clicked += OnChallengesBtnClicked;
			
		}	
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_hide()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip HighRollerRoomUnlockedTooltip_hide");
			
			// The lambda reads _highRollerRoomUnlockedTooltip when the marshalled call runs, not
			// when this method returns.
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_hide")));
		}
		
		public void HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_hide_Sync(bool marshal = true)
		{
			// With marshal false, the event goes straight to the state machine on the calling
			// thread and no log line is written. With true, it is routed through Game.Marshal
			// instead of MarshalAsync.
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip HighRollerRoomUnlockedTooltip_hide");			
				// The log line is written before the lambda is handed over, so the log can record
				// an event before it is delivered.
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_hide")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_hide"));
			}	
		}
		

        #endregion
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_tooltipController_unlockHide()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_unlockHide");
			
			// The string passed here, not the method name, is what the state machine receives. The
			// HighRollerRoomUnlockedTooltip prefix in the method name only identifies the target
			// node.
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_unlockHide")));
		}
		
		public void HighRollerRoomUnlockedTooltip_tooltipController_unlockHide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_unlockHide");			
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_unlockHide")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_unlockHide"));
			}	
		}
		

        #endregion
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_tooltipController_unlockShow()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_unlockShow");
			
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_unlockShow")));
		}
		
		public void HighRollerRoomUnlockedTooltip_tooltipController_unlockShow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_unlockShow");			
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_unlockShow")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_unlockShow"));
			}	
		}
		

        #endregion
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_tooltipController_welcomeHide()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_welcomeHide");
			
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_welcomeHide")));
		}
		
		public void HighRollerRoomUnlockedTooltip_tooltipController_welcomeHide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_welcomeHide");			
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_welcomeHide")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_welcomeHide"));
			}	
		}
		

        #endregion
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_tooltipController_welcomeShow()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_welcomeShow");
			
			// Like every sender in this class, it builds a new ParamEvent on each call rather than
			// reusing one instance.
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_welcomeShow")));
		}
		
		public void HighRollerRoomUnlockedTooltip_tooltipController_welcomeShow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip tooltipController_welcomeShow");			
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_welcomeShow")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipController_welcomeShow"));
			}	
		}
		

        #endregion
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_show()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip HighRollerRoomUnlockedTooltip_show");
			
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_show")));
		}
		
		public void HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip HighRollerRoomUnlockedTooltip_show");			
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_show")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_show"));
			}	
		}
		

        #endregion
		
		#region Sender HighRollerRoomUnlockedTooltip

		public void HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_empty()
		{
			Log.Info("Sending event HighRollerRoomUnlockedTooltip HighRollerRoomUnlockedTooltip_empty");
			
			this.Game.MarshalAsync(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_empty")));
		}
		
		public void HighRollerRoomUnlockedTooltip_HighRollerRoomUnlockedTooltip_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event HighRollerRoomUnlockedTooltip HighRollerRoomUnlockedTooltip_empty");			
				this.Game.Marshal(() => _highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_empty")));
			}
			else
			{
				_highRollerRoomUnlockedTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HighRollerRoomUnlockedTooltip_empty"));
			}	
		}
		

        #endregion
		
		#region Sender TooltipContent

		public void TooltipContent_coming_soon()
		{
			Log.Info("Sending event TooltipContent coming_soon");
			
			// Targets _tooltipContent, a child found inside the tooltip node. Its state machine is
			// separate from the tooltip's own, so coming_soon goes to that child and not to the
			// tooltip.
			this.Game.MarshalAsync(() => _tooltipContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coming_soon")));
		}
		
		public void TooltipContent_coming_soon_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event TooltipContent coming_soon");			
				this.Game.Marshal(() => _tooltipContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coming_soon")));
			}
			else
			{
				// Like the other unmarshalled branches, this skips logging, so a coming_soon event
				// sent this way leaves no "Sending event" line.
				_tooltipContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coming_soon"));
			}	
		}
		

        #endregion
    }
}
