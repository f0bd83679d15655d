/*
 * Binds this top-panel view's fields to named nodes found under a supplied root, subscribes click
 * handlers to its buttons, and provides methods that send named string events to two state
 * machines: the one on the node named "Modes" and the one on "TopPanelMode", which is searched for
 * from Modes. InitializeComponent must run before any event method, because it sets _modes and
 * _topPanelMode and every event method dereferences them. Each event has a form that logs and
 * passes the send to ContextMarshaller.MarshalAsync with Game. All but TopPanelMode_lobby_screens
 * also have a _Sync form that uses ContextMarshaller.Marshal, or sends directly when marshal is
 * false.
 */
using Solrivex.Common.View;
using Pulse.Scene;
using Solrivex.Common;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Top {
    public partial class PanelsTopTopViewBase : Node {
        /// <summary>
        /// Each lookup searches from a node found by an earlier step, such as _dealLbl from
        /// _mergeFix, which comes from _dealTextStates, which comes from _topPanelMode, so a
        /// parent's lookup must stay ahead of its children's. Any lookup that returns null throws
        /// ViewVerificationException naming the field, and the method stops there: fields assigned
        /// before the failure keep their values, and no click handler is attached, because
        /// subscriptions happen only after every lookup succeeds. The handlers are added with +=,
        /// so each further call adds another subscription to the same buttons.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _fakeBtn = _modes.BfSearch<ButtonNode>("fakeBtn");
            if(_fakeBtn == null)
                throw new ViewVerificationException("Can not find field _fakeBtn");
            _treasureBoxPlaceTop0 = _modes.BfSearch<Node>("TreasureBoxPlaceTop0");
            if(_treasureBoxPlaceTop0 == null)
                throw new ViewVerificationException("Can not find field _treasureBoxPlaceTop0");
            _topPanelMode = _modes.BfSearch<Node>("TopPanelMode");
            if(_topPanelMode == null)
                throw new ViewVerificationException("Can not find field _topPanelMode");
            _dealTextStates = _topPanelMode.BfSearch<Node>("dealTextStates");
            if(_dealTextStates == null)
                throw new ViewVerificationException("Can not find field _dealTextStates");
            _mergeFix = _dealTextStates.BfSearch<Node>("MergeFix");
            if(_mergeFix == null)
                throw new ViewVerificationException("Can not find field _mergeFix");
            _dealLbl = _mergeFix.BfSearch<BitmapTextNode>("DealLbl");
            if(_dealLbl == null)
                throw new ViewVerificationException("Can not find field _dealLbl");
            _timerText = _mergeFix.BfSearch<BitmapTextNode>("TimerText");
            if(_timerText == null)
                throw new ViewVerificationException("Can not find field _timerText");
            _piggyBankBtn = _topPanelMode.BfSearch<ButtonNode>("PiggyBankBtn");
            if(_piggyBankBtn == null)
                throw new ViewVerificationException("Can not find field _piggyBankBtn");
            _piggyHolder = _piggyBankBtn.BfSearch<Node>("piggyHolder");
            if(_piggyHolder == null)
                throw new ViewVerificationException("Can not find field _piggyHolder");
            _piggyBankBalance = _piggyBankBtn.BfSearch<BitmapTextNode>("PiggyBankBalance");
            if(_piggyBankBalance == null)
                throw new ViewVerificationException("Can not find field _piggyBankBalance");
            _tutorialBtn = _piggyBankBtn.BfSearch<ButtonNode>("TutorialBtn");
            if(_tutorialBtn == null)
                throw new ViewVerificationException("Can not find field _tutorialBtn");
            _buyPiggyBtn = _piggyBankBtn.BfSearch<ButtonNode>("BuyPiggyBtn");
            if(_buyPiggyBtn == null)
                throw new ViewVerificationException("Can not find field _buyPiggyBtn");
            _closeBtn = _piggyBankBtn.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _piggyBankTouch = _piggyBankBtn.BfSearch<Node>("PiggyBankTouch");
            if(_piggyBankTouch == null)
                throw new ViewVerificationException("Can not find field _piggyBankTouch");
            _piggyTooltipMultiplierTxt = _piggyBankTouch.BfSearch<BitmapTextNode>("piggyTooltipMultiplierTxt");
            if(_piggyTooltipMultiplierTxt == null)
                throw new ViewVerificationException("Can not find field _piggyTooltipMultiplierTxt");
            _levelLockText = _piggyBankBtn.BfSearch<BitmapTextNode>("LevelLockText");
            if(_levelLockText == null)
                throw new ViewVerificationException("Can not find field _levelLockText");
            _piggyProgress = _piggyBankBtn.BfSearch<ProgressBarNode>("PiggyProgress");
            if(_piggyProgress == null)
                throw new ViewVerificationException("Can not find field _piggyProgress");
            _moreCoinsText = _piggyBankBtn.BfSearch<BitmapTextNode>("MoreCoinsText");
            if(_moreCoinsText == null)
                throw new ViewVerificationException("Can not find field _moreCoinsText");
            _levelUpChallengeHolder = _topPanelMode.BfSearch<Node>("levelUpChallengeHolder");
            if(_levelUpChallengeHolder == null)
                throw new ViewVerificationException("Can not find field _levelUpChallengeHolder");
            _backHHRBtn = _topPanelMode.BfSearch<ButtonNode>("backHHRBtn");
            if(_backHHRBtn == null)
                throw new ViewVerificationException("Can not find field _backHHRBtn");
            _xpBoostTimerController = _topPanelMode.BfSearch<Node>("xpBoostTimerController");
            if(_xpBoostTimerController == null)
                throw new ViewVerificationException("Can not find field _xpBoostTimerController");
            _xpBoosterTimerTxt = _xpBoostTimerController.BfSearch<BitmapTextNode>("XpBoosterTimerTxt");
            if(_xpBoosterTimerTxt == null)
                throw new ViewVerificationException("Can not find field _xpBoosterTimerTxt");
            _offerBtn = _topPanelMode.BfSearch<ButtonNode>("OfferBtn");
            if(_offerBtn == null)
                throw new ViewVerificationException("Can not find field _offerBtn");
            _btnLeftSwitcher = _topPanelMode.BfSearch<Node>("BtnLeftSwitcher");
            if(_btnLeftSwitcher == null)
                throw new ViewVerificationException("Can not find field _btnLeftSwitcher");
            _inviteModeBtn = _btnLeftSwitcher.BfSearch<ButtonNode>("InviteModeBtn");
            if(_inviteModeBtn == null)
                throw new ViewVerificationException("Can not find field _inviteModeBtn");
            _fullScreenModeBtn = _btnLeftSwitcher.BfSearch<ButtonNode>("FullScreenModeBtn");
            if(_fullScreenModeBtn == null)
                throw new ViewVerificationException("Can not find field _fullScreenModeBtn");
            _balanceBtn = _topPanelMode.BfSearch<ButtonNode>("balanceBtn");
            if(_balanceBtn == null)
                throw new ViewVerificationException("Can not find field _balanceBtn");
            _levelUpPanel = _topPanelMode.BfSearch<Node>("LevelUpPanel");
            if(_levelUpPanel == null)
                throw new ViewVerificationException("Can not find field _levelUpPanel");
            _inboxBtn = _topPanelMode.BfSearch<ButtonNode>("InboxBtn");
            if(_inboxBtn == null)
                throw new ViewVerificationException("Can not find field _inboxBtn");
            _inboxContentHolder = _inboxBtn.BfSearch<Node>("inboxContentHolder");
            if(_inboxContentHolder == null)
                throw new ViewVerificationException("Can not find field _inboxContentHolder");
            _inboxTooltip = _inboxBtn.BfSearch<Node>("InboxTooltip");
            if(_inboxTooltip == null)
                throw new ViewVerificationException("Can not find field _inboxTooltip");
            _notification = _inboxBtn.BfSearch<Node>("Notification");
            if(_notification == null)
                throw new ViewVerificationException("Can not find field _notification");
            _numberNotifications = _notification.BfSearch<BitmapTextNode>("NumberNotifications");
            if(_numberNotifications == null)
                throw new ViewVerificationException("Can not find field _numberNotifications");
            _backBtn = _topPanelMode.BfSearch<ButtonNode>("BackBtn");
            if(_backBtn == null)
                throw new ViewVerificationException("Can not find field _backBtn");
            _buyBtn = _topPanelMode.BfSearch<ButtonNode>("BuyBtn");
            if(_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");
            _btnTxtStates = _buyBtn.BfSearch<Node>("btnTxtStates");
            if(_btnTxtStates == null)
                throw new ViewVerificationException("Can not find field _btnTxtStates");
            _menuBtn = _topPanelMode.BfSearch<ButtonNode>("MenuBtn");
            if(_menuBtn == null)
                throw new ViewVerificationException("Can not find field _menuBtn");
            _progressBarBtn = _topPanelMode.BfSearch<ButtonNode>("ProgressBarBtn");
            if(_progressBarBtn == null)
                throw new ViewVerificationException("Can not find field _progressBarBtn");
            _levelStructureController = _topPanelMode.BfSearch<Node>("levelStructureController");
            if(_levelStructureController == null)
                throw new ViewVerificationException("Can not find field _levelStructureController");
            _levelStructure = _levelStructureController.BfSearch<Node>("levelStructure");
            if(_levelStructure == null)
                throw new ViewVerificationException("Can not find field _levelStructure");
            _skill = _levelStructure.BfSearch<BitmapTextNode>("Skill");
            if(_skill == null)
                throw new ViewVerificationException("Can not find field _skill");
            _levelPercent = _levelStructure.BfSearch<BitmapTextNode>("LevelPercent");
            if(_levelPercent == null)
                throw new ViewVerificationException("Can not find field _levelPercent");
            _coins = _topPanelMode.BfSearch<BitmapTextNode>("Coins");
            if(_coins == null)
                throw new ViewVerificationException("Can not find field _coins");
            _star = _topPanelMode.BfSearch<Node>("star");
            if(_star == null)
                throw new ViewVerificationException("Can not find field _star");
            _xpTooltipHolder = _star.BfSearch<Node>("xpTooltipHolder");
            if(_xpTooltipHolder == null)
                throw new ViewVerificationException("Can not find field _xpTooltipHolder");
            _xpBlastTooltip = _star.BfSearch<Node>("XpBlastTooltip");
            if(_xpBlastTooltip == null)
                throw new ViewVerificationException("Can not find field _xpBlastTooltip");
            _xpBadge = _star.BfSearch<Node>("XpBadge");
            if(_xpBadge == null)
                throw new ViewVerificationException("Can not find field _xpBadge");
            _numberXpBoosters = _xpBadge.BfSearch<BitmapTextNode>("NumberXpBoosters");
            if(_numberXpBoosters == null)
                throw new ViewVerificationException("Can not find field _numberXpBoosters");
            _xPBoostBtn = _star.BfSearch<ButtonNode>("XPBoostBtn");
            if(_xPBoostBtn == null)
                throw new ViewVerificationException("Can not find field _xPBoostBtn");
            _progressColor = _topPanelMode.BfSearch<Node>("ProgressColor");
            if(_progressColor == null)
                throw new ViewVerificationException("Can not find field _progressColor");
            _progressBar = _progressColor.BfSearch<ProgressBarNode>("ProgressBar");
            if(_progressBar == null)
                throw new ViewVerificationException("Can not find field _progressBar");
            _progressBarlight = _progressBar.BfSearch<Node>("light");
            if(_progressBarlight == null)
                throw new ViewVerificationException("Can not find field _progressBarlight");
            _progressBarBooster = _progressColor.BfSearch<ProgressBarNode>("ProgressBarBooster");
            if(_progressBarBooster == null)
                throw new ViewVerificationException("Can not find field _progressBarBooster");
            _progressBarBoosterlight = _progressBarBooster.BfSearch<Node>("light");
            if(_progressBarBoosterlight == null)
                throw new ViewVerificationException("Can not find field _progressBarBoosterlight");
            _cointop = _topPanelMode.BfSearch<Node>("cointop");
            if(_cointop == null)
                throw new ViewVerificationException("Can not find field _cointop");
            _xpBarBgController = _topPanelMode.BfSearch<Node>("xpBarBgController");
            if(_xpBarBgController == null)
                throw new ViewVerificationException("Can not find field _xpBarBgController");
            _info = _modes.BfSearch<Node>("Info");
            if(_info == null)
                throw new ViewVerificationException("Can not find field _info");
            _xpToLevelText = _info.BfSearch<BitmapTextNode>("XpToLevelText");
            if(_xpToLevelText == null)
                throw new ViewVerificationException("Can not find field _xpToLevelText");
            _loyaltyPoints = _info.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if(_loyaltyPoints == null)
                throw new ViewVerificationException("Can not find field _loyaltyPoints");
            _levelupBonus = _info.BfSearch<BitmapTextNode>("LevelupBonus");
            if(_levelupBonus == null)
                throw new ViewVerificationException("Can not find field _levelupBonus");
            _touch = _info.BfSearch<Node>("touch");
            if(_touch == null)
                throw new ViewVerificationException("Can not find field _touch");
            _levelUpInfoStates = _modes.BfSearch<Node>("LevelUpInfoStates");
            if(_levelUpInfoStates == null)
                throw new ViewVerificationException("Can not find field _levelUpInfoStates");
            _coinsHolder = _levelUpInfoStates.BfSearch<Node>("coinsHolder");
            if(_coinsHolder == null)
                throw new ViewVerificationException("Can not find field _coinsHolder");
            _shineAnim = _levelUpInfoStates.BfSearch<Node>("shineAnim");
            if(_shineAnim == null)
                throw new ViewVerificationException("Can not find field _shineAnim");
            _levelInfoText = _levelUpInfoStates.BfSearch<BitmapTextNode>("LevelInfoText");
            if(_levelInfoText == null)
                throw new ViewVerificationException("Can not find field _levelInfoText");
            _loyaltyPointsText = _levelUpInfoStates.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if(_loyaltyPointsText == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _winCoinsText = _levelUpInfoStates.BfSearch<BitmapTextNode>("WinCoinsText");
            if(_winCoinsText == null)
                throw new ViewVerificationException("Can not find field _winCoinsText");
            _shareBtn = _levelUpInfoStates.BfSearch<ButtonNode>("shareBtn");
            if(_shareBtn == null)
                throw new ViewVerificationException("Can not find field _shareBtn");
            _tooltipBtnStates = _levelUpInfoStates.BfSearch<Node>("TooltipBtnStates");
            if(_tooltipBtnStates == null)
                throw new ViewVerificationException("Can not find field _tooltipBtnStates");
            _fakeBtn.Clicked += OnfakeBtnClicked;
            _piggyBankBtn.Clicked += OnPiggyBankBtnClicked;
            _tutorialBtn.Clicked += OnTutorialBtnClicked;
            _buyPiggyBtn.Clicked += OnBuyPiggyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _backHHRBtn.Clicked += OnbackHHRBtnClicked;
            _offerBtn.Clicked += OnOfferBtnClicked;
            _inviteModeBtn.Clicked += OnInviteModeBtnClicked;
            _fullScreenModeBtn.Clicked += OnFullScreenModeBtnClicked;
            _balanceBtn.Clicked += OnbalanceBtnClicked;
            _inboxBtn.Clicked += OnInboxBtnClicked;
            _backBtn.Clicked += OnBackBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _menuBtn.Clicked += OnMenuBtnClicked;
            _progressBarBtn.Clicked += OnProgressBarBtnClicked;
            _xPBoostBtn.Clicked += OnXPBoostBtnClicked;
            _shareBtn.Clicked += OnshareBtnClicked;
        }
        
         /// <summary>
         /// Sends "disabled" to the Modes state machine through MarshalAsync rather than Marshal,
         /// which is the difference from the _Sync form below.
         /// </summary>
         public void Modes_disabled() {
            // The log line is written in the caller's context, before the marshalled send is
            // handed over.
            Log.Info("Sending event Modes disabled");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _modes.StateMachine.SendEvent(new ParamEvent<string>("disabled"))
            );
        }
        
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
        /// the event is sent straight from the calling context and nothing is logged.
        /// </summary>
        public void Modes_disabled_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event Modes disabled");
                ContextMarshaller.Marshal(
                Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("disabled"))
                );
            } else {
                // Unmarshalled path: the caller must already be in the context the state machine
                // expects, since no ContextMarshaller call is made here.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("disabled"));
            }
        }
        /// <summary>
        /// Same pattern as Modes_disabled, with the event string "default" sent to the Modes state
        /// machine.
        /// </summary>
        public void Modes_default() {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))
            );
        }
        
        /// <summary>
        /// For example, Modes_default_Sync(false) calls SendEvent with "default" directly and logs
        /// nothing, while the default argument of true logs and then goes through Marshal.
        /// </summary>
        public void Modes_default_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(
                Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Events from here on go to _topPanelMode's own state machine, not to _modes's. The event
        /// string must match a name that state machine handles.
        /// </summary>
        public void TopPanelMode_lobby_sale() {
            Log.Info("Sending event TopPanelMode lobby_sale");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_sale"))
            );
        }
        
        /// <summary>
        /// Marshalled-or-direct counterpart of TopPanelMode_lobby_sale, following the same marshal
        /// flag rule as Modes_disabled_Sync.
        /// </summary>
        public void TopPanelMode_lobby_sale_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_sale");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_sale"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_sale"));
            }
        }
        /// <summary>
        /// The log text and the event string are both written as literals, so changing one event
        /// name means changing both in this method and in its _Sync form.
        /// </summary>
        public void TopPanelMode_lobby_screens_highRollerRoom() {
            Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom"))
            );
        }
        
        public void TopPanelMode_lobby_screens_highRollerRoom_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom"));
            }
        }
        /// <summary>
        /// Sends "lobby_screens_highRollerRoom_sale" to the TopPanelMode state machine through
        /// MarshalAsync.
        /// </summary>
        public void TopPanelMode_lobby_screens_highRollerRoom_sale() {
            Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom_sale");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom_sale"))
            );
        }
        
        public void TopPanelMode_lobby_screens_highRollerRoom_sale_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_screens_highRollerRoom_sale");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom_sale"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_highRollerRoom_sale"));
            }
        }
        /// <summary>
        /// Sends "lobby_screens_sale" to the TopPanelMode state machine through MarshalAsync.
        /// </summary>
        public void TopPanelMode_lobby_screens_sale() {
            Log.Info("Sending event TopPanelMode lobby_screens_sale");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_sale"))
            );
        }
        
        public void TopPanelMode_lobby_screens_sale_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode lobby_screens_sale");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_sale"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens_sale"));
            }
        }
        /// <summary>
        /// Sends "game_sale" to the TopPanelMode state machine through MarshalAsync.
        /// </summary>
        public void TopPanelMode_game_sale() {
            Log.Info("Sending event TopPanelMode game_sale");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_sale"))
            );
        }
        
        public void TopPanelMode_game_sale_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode game_sale");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_sale"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_sale"));
            }
        }
        /// <summary>
        /// Sends "game" to the TopPanelMode state machine through MarshalAsync.
        /// </summary>
        public void TopPanelMode_game() {
            Log.Info("Sending event TopPanelMode game");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game"))
            );
        }
        
        public void TopPanelMode_game_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode game");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game"));
            }
        }
        /// <summary>
        /// Sends "game_highRollerRoom_sale" to the TopPanelMode state machine through MarshalAsync.
        /// </summary>
        public void TopPanelMode_game_highRollerRoom_sale() {
            Log.Info("Sending event TopPanelMode game_highRollerRoom_sale");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom_sale"))
            );
        }
        
        public void TopPanelMode_game_highRollerRoom_sale_Sync(bool marshal=true) {
            if (marshal) {
                Log.Info("Sending event TopPanelMode game_highRollerRoom_sale");
                ContextMarshaller.Marshal(
                Game,
                () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom_sale"))
                );
            } else {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("game_highRollerRoom_sale"));
            }
        }
        /// <summary>
        /// Sends "lobby_screens" to the TopPanelMode state machine. It is reachable only through
        /// this MarshalAsync form, because no _Sync variant is declared for it.
        /// </summary>
        public void TopPanelMode_lobby_screens() {
            Log.Info("Sending event TopPanelMode lobby_screens");
            ContextMarshaller.MarshalAsync(
            Game,
            () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<string>("lobby_screens"))
            );
        }
    }
}
