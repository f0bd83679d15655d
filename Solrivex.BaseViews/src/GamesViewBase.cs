/*
 * Binds a view to a prebuilt scene node tree: the constructor adopts the given root node, finds
 * dozens of named descendants, and throws ViewVerificationException if any is missing. Each
 * button's Clicked event is forwarded through a virtual On...Clicked method to an Action event,
 * and Dispose detaches those handlers again. Public methods push fixed string events into the
 * StateMachine of particular nodes, either directly or by handing a private Send method and Game
 * to ContextMarshaller. Read-only properties expose selected text and container nodes so callers
 * can fill in values or read them.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Extends Node, and the node tree passed to the constructor becomes its single child, so this
    /// view's own bounds and content come from that tree.
    /// </summary>
    public class GamesViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor; every other field is found beneath it, directly or
        /// through another field.
        /// </summary>
        protected Node _root;
        protected Node _challenge_tip;
        /// <summary>
        /// Parent scope for the popup's close, play and collect buttons, its two text nodes and
        /// TouchBG; it also receives the popup_show_play, popup_show_collect and popup_hide events.
        /// </summary>
        protected Node _bonusPopup;
        protected ButtonNode _closePopupBtn;
        /// <summary>
        /// Searched under _bonusPopup; a node with the same name "BonusCoinsText" under
        /// _timeBonusBtn goes into _timeBonusBtnBonusCoinsText, and only the parent scoping keeps
        /// the two apart.
        /// </summary>
        protected BitmapTextNode _bonusPopupBonusCoinsText;
        protected BitmapTextNode _rewardMultiplierText;
        protected ButtonNode _playBtn;
        protected ButtonNode _collcetBtn;
        protected Node _touchBG;
        protected Node _topPanelContainer;
        protected Node _coinAnim;
        protected Node _inboxContainer;
        protected ButtonNode _termsBtn;
        protected ButtonNode _privacyBtn;
        protected Node _treasureBoxPlaceLobby0;
        protected Node _tipchallenge;
        protected BitmapTextNode _numberChallenge;
        protected Node _tipgifts;
        protected BitmapTextNode _numberGifts;
        protected Node _profileVipStates;
        protected ButtonNode _vIPBtn;
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Searched as "TierStates" under _vIPBtn; _profileBtnTierStates uses the same name under
        /// _profileBtn.
        /// </summary>
        protected Node _vIPBtnTierStates;
        protected ButtonNode _profileBtn;
        protected BitmapTextNode _secondsText;
        protected BitmapTextNode _minutesText;
        protected BitmapTextNode _hoursText;
        protected Node _profileBtnTierStates;
        protected Node _avatar;
        protected Node _avatarModes;
        protected Node _icon;
        protected ButtonNode _contestsBtn;
        protected ButtonNode _challengesBtn;
        protected BitmapTextNode _challengeMultiplier;
        protected ButtonNode _gWheelsBtn;
        protected ButtonNode _timeBonusBtn;
        protected BitmapTextNode _timeBonusBtnBonusCoinsText;
        protected BitmapTextNode _bonusMsgText;
        /// <summary>
        /// Searched under _timeBonusBtn; it receives the "green" and "white" events and is the
        /// parent searched for _hours.
        /// </summary>
        protected Node _timerStates;
        protected BitmapTextNode _hours;
        /// <summary>
        /// Found and verified under _timeBonusBtn but not exposed or driven by any method in this
        /// class.
        /// </summary>
        protected ProgressBarNode _countdownProgress;
        protected Node _labelStates;
        protected Node _pageIndicatorPlace;
        protected ButtonNode _scrollingRightBtn;
        protected ButtonNode _scrollingLeftBtn;
        protected Node _touch2;
        protected Node _touch1;
        protected Node _gamesScrollingArea;

        /// <summary>
        /// One static logger shared by all instances; event-sending methods and click handlers log
        /// at Info, lifecycle methods at Trace.
        /// </summary>
        private static readonly ILogger Log  = LogManagerFactory.DefaultLogManager.GetLogger("GamesViewBase", null);

        /// <summary>
        /// Public events raised by the matching On...Clicked methods; a handler added here runs
        /// each time the button's Clicked fires.
        /// </summary>
        public event Action ClosePopupBtnClicked;
        public event Action PlayBtnClicked;
        public event Action CollcetBtnClicked;
        public event Action TermsBtnClicked;
        public event Action PrivacyBtnClicked;
        public event Action VIPBtnClicked;
        /// <summary>
        /// ProfileBtnClicked and the two scrolling fields below are private Action fields rather
        /// than public events, so only code inside this class can assign them; their On...Clicked
        /// methods invoke them only when non-null.
        /// </summary>
        private Action ProfileBtnClicked;
        public event Action ContestsBtnClicked;
        public event Action ChallengesBtnClicked;
        public event Action GWheelsBtnClicked;
        public event Action TimeBonusBtnClicked;
        private Action ScrollingRightBtnClicked;
        private Action ScrollingLeftBtnClicked;

        /// <summary>
        /// Each property returns the node found during construction, so changes a caller makes to
        /// it show up in the displayed tree.
        /// </summary>
        public BitmapTextNode BonusPopupBonusCoinsText { get { return _bonusPopupBonusCoinsText; } }
        public BitmapTextNode RewardMultiplierText { get { return _rewardMultiplierText; } }
        public Node TouchBG { get { return _touchBG; } }
        public Node TopPanelContainer { get { return _topPanelContainer; } }
        public Node CoinAnim { get { return _coinAnim; } }
        public ButtonNode ChallengesBtn { get { return _challengesBtn; } }
        public BitmapTextNode ChallengeMultiplier { get { return _challengeMultiplier; } }
        public ButtonNode TimeBonusBtn { get { return _timeBonusBtn; } }
        public BitmapTextNode TimeBonusBtnBonusCoinsText { get { return _timeBonusBtnBonusCoinsText; } }
        public BitmapTextNode BonusMsgText { get { return _bonusMsgText; } }
        public BitmapTextNode Hours { get { return _hours; } }

        /// <summary>
        /// Uses ContextMarshaller.MarshalAsync rather than Marshal, and unlike the _Sync methods
        /// has no option to send directly.
        /// </summary>
        public void challenge_tip_show_tip() {
            Log.Info("Sending event challenge_tip show_tip");
            ContextMarshaller.MarshalAsync(Game, SendChallengeTipShowTip);
        }

        public void challenge_tip_hide_tip() {
            Log.Info("Sending event challenge_tip hide_tip");
            ContextMarshaller.MarshalAsync(Game, SendChallengeTipHideTip);
        }

        /// <summary>
        /// With marshal true (the default) it logs and passes SendBonusPopupShowPlay together with
        /// Game to ContextMarshaller.Marshal; with false it skips both the log and the marshaller
        /// and sends on the calling thread. Either way the popup's state machine gets
        /// "popup_show_play".
        /// </summary>
        public void BonusPopup_popup_show_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusPopup popup_show_play");
                ContextMarshaller.Marshal(Game, SendBonusPopupShowPlay);
            }
            else {
                // This literal must match the one in SendBonusPopupShowPlay, or the marshalled and
                // direct paths would send different events.
                _bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_play"));
            }
        }

        /// <summary>
        /// Same two-path pattern as BonusPopup_popup_show_play_Sync, sending "popup_show_collect"
        /// to _bonusPopup.
        /// </summary>
        public void BonusPopup_popup_show_collect_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusPopup popup_show_collect");
                ContextMarshaller.Marshal(Game, SendBonusPopupShowCollect);
            }
            else {
                _bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_collect"));
            }
        }

        public void BonusPopup_popup_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusPopup popup_hide");
                ContextMarshaller.Marshal(Game, SendBonusPopupHide);
            }
            else {
                _bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
            }
        }

        /// <summary>
        /// Same pattern for _coinAnim; showCoins and hideCoins are the only events this class sends
        /// to that node.
        /// </summary>
        public void CoinAnim_showCoins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CoinAnim showCoins");
                ContextMarshaller.Marshal(Game, SendCoinAnimShowCoins);
            }
            else {
                _coinAnim.StateMachine.SendEvent(new ParamEvent<string>("showCoins"));
            }
        }

        public void CoinAnim_hideCoins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CoinAnim hideCoins");
                ContextMarshaller.Marshal(Game, SendCoinAnimHideCoins);
            }
            else {
                _coinAnim.StateMachine.SendEvent(new ParamEvent<string>("hideCoins"));
            }
        }

        /// <summary>
        /// The three ChallengesBtn variants (uppromomult, upmult, uppromo) differ only in the event
        /// string sent to _challengesBtn.
        /// </summary>
        public void ChallengesBtn_uppromomult_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChallengesBtn uppromomult");
                ContextMarshaller.Marshal(Game, SendChallengesBtnUpPromoMult);
            }
            else {
                _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromomult"));
            }
        }

        public void ChallengesBtn_upmult_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChallengesBtn upmult");
                ContextMarshaller.Marshal(Game, SendChallengesBtnUpMult);
            }
            else {
                _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("upmult"));
            }
        }

        public void ChallengesBtn_uppromo_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChallengesBtn uppromo");
                ContextMarshaller.Marshal(Game, SendChallengesBtnUpPromo);
            }
            else {
                _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
            }
        }

        /// <summary>
        /// Only path for the "dis" event on _challengesBtn; it always goes through MarshalAsync and
        /// has no _Sync form.
        /// </summary>
        public void ChallengesBtn_dis() {
            Log.Info("Sending event ChallengesBtn dis");
            ContextMarshaller.MarshalAsync(Game, SendChallengesBtnDis);
        }

        /// <summary>
        /// Sends the same "up" event as ChallengesBtn_up_Sync(true), but through MarshalAsync and
        /// SendChallengesBtnUp instead of Marshal and SendChallengesBtnUpSync.
        /// </summary>
        public void ChallengesBtn_up() {
            Log.Info("Sending event ChallengesBtn up");
            ContextMarshaller.MarshalAsync(Game, SendChallengesBtnUp);
        }

        public void ChallengesBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ChallengesBtn up");
                ContextMarshaller.Marshal(Game, SendChallengesBtnUpSync);
            }
            else {
                _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Targets _timeBonusBtn's own state machine, not _challenge_tip, even though both accept a
        /// "show_tip" event.
        /// </summary>
        public void TimeBonusBtn_show_tip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TimeBonusBtn show_tip");
                ContextMarshaller.Marshal(Game, SendTimeBonusBtnShowTip);
            }
            else {
                _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("show_tip"));
            }
        }

        public void TimeBonusBtn_hide_tip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TimeBonusBtn hide_tip");
                ContextMarshaller.Marshal(Game, SendTimeBonusBtnHideTip);
            }
            else {
                _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
            }
        }

        public void TimeBonusBtn_up_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TimeBonusBtn up_play");
                ContextMarshaller.Marshal(Game, SendTimeBonusBtnUpPlay);
            }
            else {
                _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_play"));
            }
        }

        /// <summary>
        /// "dis" and "dis_last" are separate event strings; which one is sent decides which
        /// transition _timeBonusBtn's state machine takes.
        /// </summary>
        public void TimeBonusBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TimeBonusBtn dis");
                ContextMarshaller.Marshal(Game, SendTimeBonusBtnDis);
            }
            else {
                _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void TimeBonusBtn_dis_last_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TimeBonusBtn dis_last");
                ContextMarshaller.Marshal(Game, SendTimeBonusBtnDisLast);
            }
            else {
                _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_last"));
            }
        }

        /// <summary>
        /// The "up" event here goes to _timeBonusBtn, while ChallengesBtn_up_Sync sends the same
        /// string to _challengesBtn.
        /// </summary>
        public void TimeBonusBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event TimeBonusBtn up");
                ContextMarshaller.Marshal(Game, SendTimeBonusBtnUp);
            }
            else {
                _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Drives _timerStates, the child of _timeBonusBtn that holds _hours; green and white are
        /// its only events here.
        /// </summary>
        public void timerStates_green_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates green");
                ContextMarshaller.Marshal(Game, SendTimerStatesGreen);
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }

        public void timerStates_white_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates white");
                ContextMarshaller.Marshal(Game, SendTimerStatesWhite);
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("white"));
            }
        }

        /// <summary>
        /// The three LabelStates methods send label_Xtra, label_Xpress or label_hide to
        /// _labelStates, which sits under _timeBonusBtn.
        /// </summary>
        public void LabelStates_label_Xtra_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event LabelStates label_Xtra");
                ContextMarshaller.Marshal(Game, SendLabelStatesXtra);
            }
            else {
                _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
            }
        }

        public void LabelStates_label_Xpress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event LabelStates label_Xpress");
                ContextMarshaller.Marshal(Game, SendLabelStatesXpress);
            }
            else {
                _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
            }
        }

        public void LabelStates_label_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event LabelStates label_hide");
                ContextMarshaller.Marshal(Game, SendLabelStatesHide);
            }
            else {
                _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide"));
            }
        }

        /// <summary>
        /// Click flow: the button's Clicked calls this method, which logs and then raises the
        /// public event if anything is subscribed. The method is virtual, so a subclass can add
        /// behaviour; an override that skips base stops the public event from firing.
        /// </summary>
        protected virtual void OnClosePopupBtnClicked() {
            Log.Info("ClosePopupBtnClicked");
            if (ClosePopupBtnClicked != null) {
                ClosePopupBtnClicked();
            }
        }

        protected virtual void OnPlayBtnClicked() {
            Log.Info("PlayBtnClicked");
            if (PlayBtnClicked != null) {
                PlayBtnClicked();
            }
        }

        protected virtual void OnCollcetBtnClicked() {
            Log.Info("CollcetBtnClicked");
            if (CollcetBtnClicked != null) {
                CollcetBtnClicked();
            }
        }

        protected virtual void OnTermsBtnClicked() {
            Log.Info("TermsBtnClicked");
            if (TermsBtnClicked != null) {
                TermsBtnClicked();
            }
        }

        protected virtual void OnPrivacyBtnClicked() {
            Log.Info("PrivacyBtnClicked");
            if (PrivacyBtnClicked != null) {
                PrivacyBtnClicked();
            }
        }

        protected virtual void OnVIPBtnClicked() {
            Log.Info("VIPBtnClicked");
            if (VIPBtnClicked != null) {
                VIPBtnClicked();
            }
        }

        /// <summary>
        /// Raises the private ProfileBtnClicked field rather than a public event, so outside code
        /// cannot subscribe to it.
        /// </summary>
        protected virtual void OnProfileBtnClicked() {
            Log.Info("ProfileBtnClicked");
            if (ProfileBtnClicked != null) {
                ProfileBtnClicked();
            }
        }

        protected virtual void OnContestsBtnClicked() {
            Log.Info("ContestsBtnClicked");
            if (ContestsBtnClicked != null) {
                ContestsBtnClicked();
            }
        }

        protected virtual void OnChallengesBtnClicked() {
            Log.Info("ChallengesBtnClicked");
            if (ChallengesBtnClicked != null) {
                ChallengesBtnClicked();
            }
        }

        protected virtual void OnGWheelsBtnClicked() {
            Log.Info("GWheelsBtnClicked");
            if (GWheelsBtnClicked != null) {
                GWheelsBtnClicked();
            }
        }

        protected virtual void OnTimeBonusBtnClicked() {
            Log.Info("TimeBonusBtnClicked");
            if (TimeBonusBtnClicked != null) {
                TimeBonusBtnClicked();
            }
        }

        /// <summary>
        /// Like OnProfileBtnClicked, this invokes a private Action field, so only code inside this
        /// class can set what runs.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked() {
            Log.Info("ScrollingRightBtnClicked");
            if (ScrollingRightBtnClicked != null) {
                ScrollingRightBtnClicked();
            }
        }

        protected virtual void OnScrollingLeftBtnClicked() {
            Log.Info("ScrollingLeftBtnClicked");
            if (ScrollingLeftBtnClicked != null) {
                ScrollingLeftBtnClicked();
            }
        }

        /// <summary>
        /// Takes Game and ContentManager from root, so root must not be null; root.Game is read
        /// before anything else runs.
        /// </summary>
        public GamesViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The view takes root's bounds before adopting it as a child, so its size matches the
            // tree it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run last; if one fails the exception leaves the constructor after root was
            // already added as a child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to Node; all setup has already happened in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only logs; click handlers are detached in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Each field is found by name under a parent found earlier, so the order matters:
        /// _closePopupBtn needs _bonusPopup, _icon needs _avatarModes, which needs _avatar, which
        /// needs _profileBtn, which needs _profileVipStates. The first missing node throws
        /// ViewVerificationException naming that field, and later fields stay null. Clicked
        /// handlers are attached only after every lookup succeeds, so a failed lookup leaves no
        /// subscriptions. Example: a tree without "TierStates" under VIPBtn fails at
        /// _vIPBtnTierStates, with _root through _timerText already set.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
    
            _challenge_tip = _root.BfSearch<Node>("challenge_tip");
            if (_challenge_tip == null) {
              throw new ViewVerificationException("Can not find field _challenge_tip");
            }
    
            _bonusPopup = _root.BfSearch<Node>("BonusPopup");
            if (_bonusPopup == null) {
              throw new ViewVerificationException("Can not find field _bonusPopup");
            }
    
            _closePopupBtn = _bonusPopup.BfSearch<ButtonNode>("ClosePopupBtn");
            if (_closePopupBtn == null) {
              throw new ViewVerificationException("Can not find field _closePopupBtn");
            }
    
            _bonusPopupBonusCoinsText = _bonusPopup.BfSearch<BitmapTextNode>("BonusCoinsText");
            if (_bonusPopupBonusCoinsText == null) {
              throw new ViewVerificationException("Can not find field _bonusPopupBonusCoinsText");
            }
    
            _rewardMultiplierText = _bonusPopup.BfSearch<BitmapTextNode>("RewardMultiplierText");
            if (_rewardMultiplierText == null) {
              throw new ViewVerificationException("Can not find field _rewardMultiplierText");
            }
    
            _playBtn = _bonusPopup.BfSearch<ButtonNode>("PlayBtn");
            if (_playBtn == null) {
              throw new ViewVerificationException("Can not find field _playBtn");
            }
    
            _collcetBtn = _bonusPopup.BfSearch<ButtonNode>("CollcetBtn");
            if (_collcetBtn == null) {
              throw new ViewVerificationException("Can not find field _collcetBtn");
            }
    
            _touchBG = _bonusPopup.BfSearch<Node>("TouchBG");
            if (_touchBG == null) {
              throw new ViewVerificationException("Can not find field _touchBG");
            }
    
            _topPanelContainer = _root.BfSearch<Node>("TopPanelContainer");
            if (_topPanelContainer == null) {
              throw new ViewVerificationException("Can not find field _topPanelContainer");
            }
    
            _coinAnim = _root.BfSearch<Node>("CoinAnim");
            if (_coinAnim == null) {
              throw new ViewVerificationException("Can not find field _coinAnim");
            }
    
            _inboxContainer = _root.BfSearch<Node>("InboxContainer");
            if (_inboxContainer == null) {
              throw new ViewVerificationException("Can not find field _inboxContainer");
            }
    
            _termsBtn = _root.BfSearch<ButtonNode>("TermsBtn");
            if (_termsBtn == null) {
              throw new ViewVerificationException("Can not find field _termsBtn");
            }
    
            _privacyBtn = _root.BfSearch<ButtonNode>("PrivacyBtn");
            if (_privacyBtn == null) {
              throw new ViewVerificationException("Can not find field _privacyBtn");
            }
    
            _treasureBoxPlaceLobby0 = _root.BfSearch<Node>("TreasureBoxPlaceLobby0");
            if (_treasureBoxPlaceLobby0 == null) {
              throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby0");
            }
    
            _tipchallenge = _root.BfSearch<Node>("Tipchallenge");
            if (_tipchallenge == null) {
              throw new ViewVerificationException("Can not find field _tipchallenge");
            }
    
            _numberChallenge = _tipchallenge.BfSearch<BitmapTextNode>("NumberChallenge");
            if (_numberChallenge == null) {
              throw new ViewVerificationException("Can not find field _numberChallenge");
            }
    
            _tipgifts = _root.BfSearch<Node>("Tipgifts");
            if (_tipgifts == null) {
              throw new ViewVerificationException("Can not find field _tipgifts");
            }
    
            _numberGifts = _tipgifts.BfSearch<BitmapTextNode>("NumberGifts");
            if (_numberGifts == null) {
              throw new ViewVerificationException("Can not find field _numberGifts");
            }
    
            _profileVipStates = _root.BfSearch<Node>("ProfileVipStates");
            if (_profileVipStates == null) {
              throw new ViewVerificationException("Can not find field _profileVipStates");
            }
    
            _vIPBtn = _profileVipStates.BfSearch<ButtonNode>("VIPBtn");
            if (_vIPBtn == null) {
              throw new ViewVerificationException("Can not find field _vIPBtn");
            }
    
            _timerText = _vIPBtn.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null) {
              throw new ViewVerificationException("Can not find field _timerText");
            }
    
            _vIPBtnTierStates = _vIPBtn.BfSearch<Node>("TierStates");
            if (_vIPBtnTierStates == null) {
              throw new ViewVerificationException("Can not find field _vIPBtnTierStates");
            }
    
            _profileBtn = _profileVipStates.BfSearch<ButtonNode>("ProfileBtn");
            if (_profileBtn == null) {
              throw new ViewVerificationException("Can not find field _profileBtn");
            }
    
            _secondsText = _profileBtn.BfSearch<BitmapTextNode>("SecondsText");
            if (_secondsText == null) {
              throw new ViewVerificationException("Can not find field _secondsText");
            }
    
            _minutesText = _profileBtn.BfSearch<BitmapTextNode>("MinutesText");
            if (_minutesText == null) {
              throw new ViewVerificationException("Can not find field _minutesText");
            }
    
            _hoursText = _profileBtn.BfSearch<BitmapTextNode>("HoursText");
            if (_hoursText == null) {
              throw new ViewVerificationException("Can not find field _hoursText");
            }
    
            _profileBtnTierStates = _profileBtn.BfSearch<Node>("TierStates");
            if (_profileBtnTierStates == null) {
              throw new ViewVerificationException("Can not find field _profileBtnTierStates");
            }
    
            _avatar = _profileBtn.BfSearch<Node>("avatar");
            if (_avatar == null) {
              throw new ViewVerificationException("Can not find field _avatar");
            }
    
            _avatarModes = _avatar.BfSearch<Node>("AvatarModes");
            if (_avatarModes == null) {
              throw new ViewVerificationException("Can not find field _avatarModes");
            }
    
            _icon = _avatarModes.BfSearch<Node>("icon");
            if (_icon == null) {
              throw new ViewVerificationException("Can not find field _icon");
            }
    
            _contestsBtn = _root.BfSearch<ButtonNode>("ContestsBtn");
            if (_contestsBtn == null) {
              throw new ViewVerificationException("Can not find field _contestsBtn");
            }
    
            _challengesBtn = _root.BfSearch<ButtonNode>("ChallengesBtn");
            if (_challengesBtn == null) {
              throw new ViewVerificationException("Can not find field _challengesBtn");
            }
    
            _challengeMultiplier = _challengesBtn.BfSearch<BitmapTextNode>("ChallengeMultiplier");
            if (_challengeMultiplier == null) {
              throw new ViewVerificationException("Can not find field _challengeMultiplier");
            }
    
            _gWheelsBtn = _root.BfSearch<ButtonNode>("GWheelsBtn");
            if (_gWheelsBtn == null) {
              throw new ViewVerificationException("Can not find field _gWheelsBtn");
            }
    
            _timeBonusBtn = _root.BfSearch<ButtonNode>("TimeBonusBtn");
            if (_timeBonusBtn == null) {
              throw new ViewVerificationException("Can not find field _timeBonusBtn");
            }
    
            _timeBonusBtnBonusCoinsText = _timeBonusBtn.BfSearch<BitmapTextNode>("BonusCoinsText");
            if (_timeBonusBtnBonusCoinsText == null) {
              throw new ViewVerificationException("Can not find field _timeBonusBtnBonusCoinsText");
            }
    
            _bonusMsgText = _timeBonusBtn.BfSearch<BitmapTextNode>("BonusMsgText");
            if (_bonusMsgText == null) {
              throw new ViewVerificationException("Can not find field _bonusMsgText");
            }
    
            _timerStates = _timeBonusBtn.BfSearch<Node>("timerStates");
            if (_timerStates == null) {
              throw new ViewVerificationException("Can not find field _timerStates");
            }
    
            _hours = _timerStates.BfSearch<BitmapTextNode>("hours");
            if (_hours == null) {
              throw new ViewVerificationException("Can not find field _hours");
            }
    
            _countdownProgress = _timeBonusBtn.BfSearch<ProgressBarNode>("CountdownProgress");
            if (_countdownProgress == null) {
              throw new ViewVerificationException("Can not find field _countdownProgress");
            }
    
            _labelStates = _timeBonusBtn.BfSearch<Node>("LabelStates");
            if (_labelStates == null) {
              throw new ViewVerificationException("Can not find field _labelStates");
            }
    
            _pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
            if (_pageIndicatorPlace == null) {
              throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
            }
    
            _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null) {
              throw new ViewVerificationException("Can not find field _scrollingRightBtn");
            }
    
            _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null) {
              throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
            }
    
            _touch2 = _root.BfSearch<Node>("Touch2");
            if (_touch2 == null) {
              throw new ViewVerificationException("Can not find field _touch2");
            }
    
            _touch1 = _root.BfSearch<Node>("Touch1");
            if (_touch1 == null) {
              throw new ViewVerificationException("Can not find field _touch1");
            }
    
            _gamesScrollingArea = _root.BfSearch<Node>("GamesScrollingArea");
            if (_gamesScrollingArea == null) {
              throw new ViewVerificationException("Can not find field _gamesScrollingArea");
            }
    
            _closePopupBtn.Clicked += OnClosePopupBtnClicked;
            _playBtn.Clicked += OnPlayBtnClicked;
            _collcetBtn.Clicked += OnCollcetBtnClicked;
            _termsBtn.Clicked += OnTermsBtnClicked;
            _privacyBtn.Clicked += OnPrivacyBtnClicked;
            _vIPBtn.Clicked += OnVIPBtnClicked;
            _profileBtn.Clicked += OnProfileBtnClicked;
            _contestsBtn.Clicked += OnContestsBtnClicked;
            _challengesBtn.Clicked += OnChallengesBtnClicked;
            _gWheelsBtn.Clicked += OnGWheelsBtnClicked;
            _timeBonusBtn.Clicked += OnTimeBonusBtnClicked;
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
        }

        /// <summary>
        /// The private Send methods are the callbacks handed to ContextMarshaller; each sends one
        /// fixed string event to one node's state machine and takes no arguments.
        /// </summary>
        private void SendChallengeTipShowTip() {
              _challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("show_tip"));
        }

        private void SendChallengeTipHideTip() {
              _challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
        }

        /// <summary>
        /// Same event as the direct branch of BonusPopup_popup_show_play_Sync; keep the two strings
        /// in step.
        /// </summary>
        private void SendBonusPopupShowPlay() {
              _bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_play"));
        }

        private void SendBonusPopupShowCollect() {
              _bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_show_collect"));
        }

        private void SendBonusPopupHide() {
              _bonusPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
        }

        private void SendCoinAnimShowCoins() {
              _coinAnim.StateMachine.SendEvent(new ParamEvent<string>("showCoins"));
        }

        private void SendCoinAnimHideCoins() {
              _coinAnim.StateMachine.SendEvent(new ParamEvent<string>("hideCoins"));
        }

        private void SendChallengesBtnUpPromoMult() {
              _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromomult"));
        }

        private void SendChallengesBtnUpMult() {
              _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("upmult"));
        }

        private void SendChallengesBtnUpPromo() {
              _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
        }

        /// <summary>
        /// Reached only through ChallengesBtn_dis and MarshalAsync.
        /// </summary>
        private void SendChallengesBtnDis() {
              _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        private void SendChallengesBtnUp() {
              _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Same body as SendChallengesBtnUp; ChallengesBtn_up_Sync uses this one, and
        /// ChallengesBtn_up uses the other.
        /// </summary>
        private void SendChallengesBtnUpSync() {
              _challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        private void SendTimeBonusBtnShowTip() {
              _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("show_tip"));
        }

        private void SendTimeBonusBtnHideTip() {
              _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
        }

        private void SendTimeBonusBtnUpPlay() {
              _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_play"));
        }

        private void SendTimeBonusBtnDis() {
              _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        private void SendTimeBonusBtnDisLast() {
              _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_last"));
        }

        /// <summary>
        /// Called by TimeBonusBtn_up_Sync when marshal is true; the false branch sends the same
        /// "up" string directly.
        /// </summary>
        private void SendTimeBonusBtnUp() {
              _timeBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        private void SendTimerStatesGreen() {
              _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green"));
        }

        private void SendTimerStatesWhite() {
              _timerStates.StateMachine.SendEvent(new ParamEvent<string>("white"));
        }

        private void SendLabelStatesXtra() {
              _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
        }

        private void SendLabelStatesXpress() {
              _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
        }

        private void SendLabelStatesHide() {
              _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide"));
        }

        /// <summary>
        /// Detaches every Clicked handler attached in InitializeComponent, so the buttons no longer
        /// call back into this view after it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

            // Null checks let Dispose run on an instance whose lookups stopped partway, removing
            // handlers only from fields that were assigned.
            if (_closePopupBtn != null)
              _closePopupBtn.Clicked -= OnClosePopupBtnClicked;
            if (_playBtn != null)
              _playBtn.Clicked -= OnPlayBtnClicked;
            if (_collcetBtn != null)
              _collcetBtn.Clicked -= OnCollcetBtnClicked;
            if (_termsBtn != null)
              _termsBtn.Clicked -= OnTermsBtnClicked;
            if (_privacyBtn != null)
              _privacyBtn.Clicked -= OnPrivacyBtnClicked;
            if (_vIPBtn != null)
              _vIPBtn.Clicked -= OnVIPBtnClicked;
            if (_profileBtn != null)
              _profileBtn.Clicked -= OnProfileBtnClicked;
            if (_contestsBtn != null)
              _contestsBtn.Clicked -= OnContestsBtnClicked;
            if (_challengesBtn != null)
              _challengesBtn.Clicked -= OnChallengesBtnClicked;
            if (_gWheelsBtn != null)
              _gWheelsBtn.Clicked -= OnGWheelsBtnClicked;
            if (_timeBonusBtn != null)
              _timeBonusBtn.Clicked -= OnTimeBonusBtnClicked;
            if (_scrollingRightBtn != null)
              _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            if (_scrollingLeftBtn != null)
              _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;

            // Runs after all handlers are removed, so base disposal happens with no click routed
            // back to this view.
            base.Dispose(disposing);
        }
    }
}
