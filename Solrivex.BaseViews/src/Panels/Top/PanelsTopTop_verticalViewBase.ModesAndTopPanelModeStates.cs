/*
 * Binds a top-panel view to its scene graph and lets other code drive the panel's state machines
 * by named string events. InitializeComponent must run first, because the event methods read the
 * _modes, _info and _topPanelMode fields it fills. It finds every child node by name, stores each
 * in a field, throws ViewVerificationException for the first one missing, and then attaches click
 * handlers. Each event method sends a ParamEvent<string> to one node's StateMachine, either queued
 * with ContextMarshaller.MarshalAsync on Game, through ContextMarshaller.Marshal, or directly on
 * the caller's thread.
 */
#pragma warning disable 109, 114

namespace Solrivex.BaseViews.Panels.Top {
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;
	using Pulse.Utils;
	using Pulse.Components;
	using Pulse.Audio;
	using Pulse.Input;

	using Solrivex.Common.View;
	using Solrivex.Common.Analytics;
	using Solrivex.Common.View.Animations;

	using MetroLog;

	/// <summary>
	/// Smaller partial of <see cref="PanelsTopTop_verticalView"/> holding methods for triggering scene state machine events
	/// </summary>
#pragma warning disable
	public partial class PanelsTopTop_verticalViewBase : Pulse.Scene.Node {
		/// <summary>
		/// Each search starts from a node assigned earlier, so a parent's lookup must stay above
		/// its children's lookups. Scoping also tells apart repeated names: "Notification" and
		/// "NumberNotifications" are searched once under _panelBtn and once under _inboxBtn, and
		/// "light" under both _progressBar and _progressBarBooster, which gives distinct fields. A
		/// null root makes the first BfSearch throw NullReferenceException, and a root of another
		/// node type fails the cast. Handlers are attached only after all lookups succeed, so a
		/// failed verification subscribes none of them.
		/// </summary>
		void InitializeComponent(Pulse.Scene.Node root) {
			_root = (Pulse.Scene.ScreenAlignmentNode)root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_fakeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("fakeBtn");
			if (_fakeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fakeBtn");
			_info = _modes.BfSearch<Pulse.Scene.Node>("Info");
			if (_info == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _info");
			_xpToLevelText = _info.BfSearch<Pulse.Scene.BitmapTextNode>("XpToLevelText");
			if (_xpToLevelText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xpToLevelText");
			_loyaltyPoints = _info.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPoints");
			if (_loyaltyPoints == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPoints");
			_levelupBonus = _info.BfSearch<Pulse.Scene.BitmapTextNode>("LevelupBonus");
			if (_levelupBonus == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelupBonus");
			_touch = _info.BfSearch<Pulse.Scene.Node>("touch");
			if (_touch == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touch");
			_topPanelMode = _modes.BfSearch<Pulse.Scene.Node>("TopPanelMode");
			if (_topPanelMode == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topPanelMode");
			_piggyBankBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("PiggyBankBtn");
			if (_piggyBankBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _piggyBankBtn");
			_piggyBankBalance = _piggyBankBtn.BfSearch<Pulse.Scene.BitmapTextNode>("PiggyBankBalance");
			if (_piggyBankBalance == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _piggyBankBalance");
			_tutorialBtn = _piggyBankBtn.BfSearch<Pulse.Scene.ButtonNode>("TutorialBtn");
			if (_tutorialBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tutorialBtn");
			_buyPiggyBtn = _piggyBankBtn.BfSearch<Pulse.Scene.ButtonNode>("BuyPiggyBtn");
			if (_buyPiggyBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyPiggyBtn");
			_closeBtn = _piggyBankBtn.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_piggyBankTouch = _piggyBankBtn.BfSearch<Pulse.Scene.Node>("PiggyBankTouch");
			if (_piggyBankTouch == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _piggyBankTouch");
			_piggyTooltipMultiplierTxt = _piggyBankTouch.BfSearch<Pulse.Scene.BitmapTextNode>("piggyTooltipMultiplierTxt");
			if (_piggyTooltipMultiplierTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _piggyTooltipMultiplierTxt");
			_piggyProgress = _piggyBankBtn.BfSearch<Pulse.Scene.ProgressBarNode>("PiggyProgress");
			if (_piggyProgress == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _piggyProgress");
			_moreCoinsText = _piggyBankBtn.BfSearch<Pulse.Scene.BitmapTextNode>("MoreCoinsText");
			if (_moreCoinsText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _moreCoinsText");
			_levelUpChallengeHolder = _topPanelMode.BfSearch<Pulse.Scene.Node>("levelUpChallengeHolder");
			if (_levelUpChallengeHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelUpChallengeHolder");
			_star = _topPanelMode.BfSearch<Pulse.Scene.Node>("star");
			if (_star == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _star");
			_xpBlastTooltip = _star.BfSearch<Pulse.Scene.Node>("XpBlastTooltip");
			if (_xpBlastTooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xpBlastTooltip");
			_xpBadge = _star.BfSearch<Pulse.Scene.Node>("XpBadge");
			if (_xpBadge == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xpBadge");
			_numberXpBoosters = _xpBadge.BfSearch<Pulse.Scene.BitmapTextNode>("NumberXpBoosters");
			if (_numberXpBoosters == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _numberXpBoosters");
			_xPBoostBtn = _star.BfSearch<Pulse.Scene.ButtonNode>("XPBoostBtn");
			if (_xPBoostBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xPBoostBtn");
			_panelBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
			if (_panelBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtn");
			_panelBtnNotification = _panelBtn.BfSearch<Pulse.Scene.Node>("Notification");
			if (_panelBtnNotification == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtnNotification");
			_panelBtnNotificationNumberNotifications = _panelBtnNotification.BfSearch<Pulse.Scene.BitmapTextNode>("NumberNotifications");
			if (_panelBtnNotificationNumberNotifications == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtnNotificationNumberNotifications");
			_levelUpPanel = _topPanelMode.BfSearch<Pulse.Scene.Node>("LevelUpPanel");
			if (_levelUpPanel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelUpPanel");
			_offerBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("OfferBtn");
			if (_offerBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _offerBtn");
			_timerText = _offerBtn.BfSearch<Pulse.Scene.BitmapTextNode>("TimerText");
			if (_timerText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerText");
			_menuPanel = _topPanelMode.BfSearch<Pulse.Scene.Node>("menuPanel");
			if (_menuPanel == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _menuPanel");
			_inboxTooltip = _menuPanel.BfSearch<Pulse.Scene.Node>("InboxTooltip");
			if (_inboxTooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inboxTooltip");
			_inboxContentHolder = _menuPanel.BfSearch<Pulse.Scene.Node>("inboxContentHolder");
			if (_inboxContentHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inboxContentHolder");
			_paytableBtn = _menuPanel.BfSearch<Pulse.Scene.ButtonNode>("paytableBtn");
			if (_paytableBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _paytableBtn");
			_menuBtn = _menuPanel.BfSearch<Pulse.Scene.ButtonNode>("MenuBtn");
			if (_menuBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _menuBtn");
			_inboxBtn = _menuPanel.BfSearch<Pulse.Scene.ButtonNode>("InboxBtn");
			if (_inboxBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inboxBtn");
			_inboxBtnNotification = _inboxBtn.BfSearch<Pulse.Scene.Node>("Notification");
			if (_inboxBtnNotification == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inboxBtnNotification");
			_inboxBtnNotificationNumberNotifications = _inboxBtnNotification.BfSearch<Pulse.Scene.BitmapTextNode>("NumberNotifications");
			if (_inboxBtnNotificationNumberNotifications == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inboxBtnNotificationNumberNotifications");
			_backHHRBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("backHHRBtn");
			if (_backHHRBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _backHHRBtn");
			_buyBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("BuyBtn");
			if (_buyBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
			_btnTxtStates = _buyBtn.BfSearch<Pulse.Scene.Node>("btnTxtStates");
			if (_btnTxtStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btnTxtStates");
			_backBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("BackBtn");
			if (_backBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _backBtn");
			_progressBarBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("ProgressBarBtn");
			if (_progressBarBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressBarBtn");
			_btnLeftSwitcher = _topPanelMode.BfSearch<Pulse.Scene.Node>("BtnLeftSwitcher");
			if (_btnLeftSwitcher == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btnLeftSwitcher");
			_inviteModeBtn = _btnLeftSwitcher.BfSearch<Pulse.Scene.ButtonNode>("InviteModeBtn");
			if (_inviteModeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteModeBtn");
			_fullScreenModeBtn = _btnLeftSwitcher.BfSearch<Pulse.Scene.ButtonNode>("FullScreenModeBtn");
			if (_fullScreenModeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fullScreenModeBtn");
			_balanceBtn = _topPanelMode.BfSearch<Pulse.Scene.ButtonNode>("balanceBtn");
			if (_balanceBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _balanceBtn");
			_levelStructure = _topPanelMode.BfSearch<Pulse.Scene.Node>("levelStructure");
			if (_levelStructure == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelStructure");
			_skill = _levelStructure.BfSearch<Pulse.Scene.BitmapTextNode>("Skill");
			if (_skill == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _skill");
			_levelPercent = _levelStructure.BfSearch<Pulse.Scene.BitmapTextNode>("LevelPercent");
			if (_levelPercent == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelPercent");
			_coins = _topPanelMode.BfSearch<Pulse.Scene.BitmapTextNode>("Coins");
			if (_coins == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coins");
			_progressColor = _topPanelMode.BfSearch<Pulse.Scene.Node>("ProgressColor");
			if (_progressColor == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressColor");
			_progressBar = _progressColor.BfSearch<Pulse.Scene.ProgressBarNode>("ProgressBar");
			if (_progressBar == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressBar");
			_progressBarlight = _progressBar.BfSearch<Pulse.Scene.Node>("light");
			if (_progressBarlight == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressBarlight");
			_progressBarBooster = _progressColor.BfSearch<Pulse.Scene.ProgressBarNode>("ProgressBarBooster");
			if (_progressBarBooster == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressBarBooster");
			_progressBarBoosterlight = _progressBarBooster.BfSearch<Pulse.Scene.Node>("light");
			if (_progressBarBoosterlight == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progressBarBoosterlight");
			_levelUpInfoStates = _topPanelMode.BfSearch<Pulse.Scene.Node>("LevelUpInfoStates");
			if (_levelUpInfoStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelUpInfoStates");
			_coinsHolder = _levelUpInfoStates.BfSearch<Pulse.Scene.Node>("coinsHolder");
			if (_coinsHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinsHolder");
			_levelToUnlockText = _levelUpInfoStates.BfSearch<Pulse.Scene.BitmapTextNode>("LevelToUnlockText");
			if (_levelToUnlockText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _levelToUnlockText");
			_shareBtn = _levelUpInfoStates.BfSearch<Pulse.Scene.ButtonNode>("shareBtn");
			if (_shareBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareBtn");
			_shareCheckbox = _levelUpInfoStates.BfSearch<Pulse.Scene.CheckBoxNode>("shareCheckbox");
			if (_shareCheckbox == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareCheckbox");
			_winCoinsText = _levelUpInfoStates.BfSearch<Pulse.Scene.BitmapTextNode>("WinCoinsText");
			if (_winCoinsText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winCoinsText");
			_loyaltyPointsText = _levelUpInfoStates.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText");
			_iconHolder = _levelUpInfoStates.BfSearch<Pulse.Scene.Node>("iconHolder");
			if (_iconHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _iconHolder");
			_cointop = _topPanelMode.BfSearch<Pulse.Scene.Node>("cointop");
			if (_cointop == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cointop");
			_fakeBtn.Clicked += OnfakeBtnClicked;
			_piggyBankBtn.Clicked += OnPiggyBankBtnClicked;
			_tutorialBtn.Clicked += OnTutorialBtnClicked;
			_buyPiggyBtn.Clicked += OnBuyPiggyBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_xPBoostBtn.Clicked += OnXPBoostBtnClicked;
			_panelBtn.Clicked += OnpanelBtnClicked;
			_offerBtn.Clicked += OnOfferBtnClicked;
			_paytableBtn.Clicked += OnpaytableBtnClicked;
			_menuBtn.Clicked += OnMenuBtnClicked;
			_inboxBtn.Clicked += OnInboxBtnClicked;
			_backHHRBtn.Clicked += OnbackHHRBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;
			_backBtn.Clicked += OnBackBtnClicked;
			_progressBarBtn.Clicked += OnProgressBarBtnClicked;
			_inviteModeBtn.Clicked += OnInviteModeBtnClicked;
			_fullScreenModeBtn.Clicked += OnFullScreenModeBtnClicked;
			_balanceBtn.Clicked += OnbalanceBtnClicked;
			_shareBtn.Clicked += OnshareBtnClicked;
			_shareCheckbox.Clicked += OnshareCheckboxClicked;
		}

#pragma warning restore

        /// <summary>
        /// Sends event "disabled" to Modes state machine
        /// </summary>
        public void Modes_disabled() {
            // The log line is written on the calling thread before the send is handed to
            // MarshalAsync, so it records the request rather than its handling.
            Log.Info("Sending event Modes disabled");
            // The lambda reads _modes when it runs, not when it is queued, so the field must
            // already be set by InitializeComponent at that point.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("disabled")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="Modes_disabled"/>
        /// Sends event "disabled" to Modes state machine
        /// </summary>
        public void Modes_disabled_Sync(bool marshal = true) {
            // marshal defaults to true, which logs and routes the send through Marshal on Game;
            // passing false takes the branch below.
            if (marshal) {
                Log.Info("Sending event Modes disabled");
                // This uses Marshal, where the plain Modes_disabled uses MarshalAsync, which is
                // the only difference between the two paths that log.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("disabled")));
            } else {
                // Called directly on whatever thread invokes this method, with no marshalling and
                // no log line, so such sends leave no trace in the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("disabled"));
            }
        }

        /// <summary>
        /// Sends event "default" to Modes state machine
        /// </summary>
        public void Modes_default() {
            // Same pattern as Modes_disabled; only the event string differs, and what the Modes
            // state machine does with it is decided by StateMachine, not here.
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="Modes_default"/>
        /// Sends event "default" to Modes state machine
        /// </summary>
        public void Modes_default_Sync(bool marshal = true) {
            // Same three-way split as Modes_disabled_Sync: logged Marshal when marshal is true, a
            // silent direct send otherwise.
            if (marshal) {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends event "show_info" to Info state machine
        /// </summary>
        public void Info_show_info() {
            // Targets _info, a node found under _modes, so its state machine is separate from the
            // one the Modes events reach.
            Log.Info("Sending event Info show_info");
            ContextMarshaller.MarshalAsync(Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("show_info")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="Info_show_info"/>
        /// Sends event "show_info" to Info state machine
        /// </summary>
        public void Info_show_info_Sync(bool marshal = true) {
            // With marshal false the "show_info" event reaches _info on the caller's thread at
            // once and is not logged.
            if (marshal) {
                Log.Info("Sending event Info show_info");
                ContextMarshaller.Marshal(Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("show_info")));
            } else {
                _info.StateMachine.SendEvent(new ParamEvent<string>("show_info"));
            }
        }

        /// <summary>
        /// Sends event "hide_info" to Info state machine
        /// </summary>
        public void Info_hide_info() {
            // Queued counterpart to Info_show_info; the two strings are sent to the same _info
            // state machine.
            Log.Info("Sending event Info hide_info");
            ContextMarshaller.MarshalAsync(Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="Info_hide_info"/>
        /// Sends event "hide_info" to Info state machine
        /// </summary>
        public void Info_hide_info_Sync(bool marshal = true) {
            // Same split as Info_show_info_Sync, for the "hide_info" event.
            if (marshal) {
                Log.Info("Sending event Info hide_info");
                ContextMarshaller.Marshal(Game, () => _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info")));
            } else {
                _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info"));
            }
        }

        /// <summary>
        /// Sends event "lobby_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_sale() {
            // The TopPanelMode events from here on all target _topPanelMode, the node under _modes
            // that holds most of the buttons bound in InitializeComponent.
            Log.Info("Sending event TopPanelMode lobby_sale");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_sale")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="TopPanelMode_lobby_sale"/>
        /// Sends event "lobby_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_sale");
                ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_sale")));
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_sale"));
            }
        }

        /// <summary>
        /// Sends event "lobby_screens_highRollerRoom" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_screens_highRollerRoom() {
            // The event string is passed through unchanged, so it must match the name the
            // TopPanelMode state machine expects; nothing here checks it.
            Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="TopPanelMode_lobby_screens_highRollerRoom"/>
        /// Sends event "lobby_screens_highRollerRoom" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_screens_highRollerRoom_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom");
                ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom")));
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom"));
            }
        }

        /// <summary>
        /// Sends event "lobby_screens_highRollerRoom_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_screens_highRollerRoom_sale() {
            // Same queued send as the other TopPanelMode events, with the
            // "lobby_screens_highRollerRoom_sale" string.
            Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom_sale");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom_sale")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="TopPanelMode_lobby_screens_highRollerRoom_sale"/>
        /// Sends event "lobby_screens_highRollerRoom_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_screens_highRollerRoom_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom_sale");
                ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom_sale")));
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom_sale"));
            }
        }

        /// <summary>
        /// Sends event "lobby_screens_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_screens_sale() {
            // Queued send of "lobby_screens_sale"; as with every async method here, the log line
            // comes before the send.
            Log.Info("Sending event TopPanelMode lobby_screens_sale");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_sale")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="TopPanelMode_lobby_screens_sale"/>
        /// Sends event "lobby_screens_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_lobby_screens_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_screens_sale");
                ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_sale")));
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_sale"));
            }
        }

        /// <summary>
        /// Sends event "game_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_game_sale() {
            // Queued send of "game_sale" to _topPanelMode.
            Log.Info("Sending event TopPanelMode game_sale");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_sale")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="TopPanelMode_game_sale"/>
        /// Sends event "game_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_game_sale_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode game_sale");
                ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_sale")));
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_sale"));
            }
        }

        /// <summary>
        /// Sends event "game" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_game() {
            // Queued send of "game" to _topPanelMode through MarshalAsync on Game.
            Log.Info("Sending event TopPanelMode game");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game")));
        }

        /// <summary>
        /// Syncronous variant of <see cref="TopPanelMode_game"/>
        /// Sends event "game" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_game_Sync(bool marshal = true) {
            // Logged Marshal send when marshal is true; a direct, unlogged SendEvent otherwise.
            if (marshal) {
                Log.Info("Sending event TopPanelMode game");
                ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game")));
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game"));
            }
        }

        /// <summary>
        /// Sends event "game_highRollerRoom_sale" to TopPanelMode state machine
        /// </summary>
        public void TopPanelMode_game_highRollerRoom_sale() {
            // Same queued send to _topPanelMode; the event string joins the game, highRollerRoom
            // and sale parts that the events above use in other combinations.
            Log.Info("Sending event TopPanelMode game_highRollerRoom_sale");
            ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom_sale")));
        }

    }
}
