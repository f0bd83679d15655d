/*
 * Wraps a prebuilt toast scene tree as a single Node. The constructor adopts the given root and
 * looks up each named toast group, text node and button inside it. If any of them is absent, it
 * fails with ViewVerificationException. Each toast group is driven by public methods, one per
 * event, that send a string event to the group's StateMachine through
 * ContextMarshaller.MarshalAsync. Four buttons are wired to virtual click handlers at the end of
 * the lookup and unwired in Dispose. Every other member uses the fields filled during the lookup,
 * so all of them assume construction finished.
 */
using MetroLog;
using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Particles;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Subclasses get the resolved nodes as protected fields and can override the virtual click
	/// handlers. Outside code reaches only the five exposed nodes, the event-sending methods and
	/// the clickDetectBtnClicked event.
	/// </summary>
	public class ToastsViewBase : Node
	{

		/// <summary>
		/// Holds the node passed to the constructor; it is both a child of this node and the
		/// starting point for the top-level lookups.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// The fields from here to _clickDetectBtn are assigned only in InitializeComponent, and
		/// each is checked right after its lookup, so after a successful constructor none of them
		/// is null.
		/// </summary>
		protected ButtonNode _closeBtn;
		/// <summary>
		/// No child of this group is looked up; only the BoosterToasts_* methods use it, to reach
		/// its StateMachine. _continuousPurchase and _toastNetworkSwitch are used the same way.
		/// </summary>
		protected Node _boosterToasts;
		protected Node _piggyBankToasts;
		protected ButtonNode _closePiggyBankBtn;
		/// <summary>
		/// Searched from the root; the four fields _nameText through _avatar are then searched
		/// inside this node only, not from the root.
		/// </summary>
		protected Node _jackpotToasts;
		protected TtfTextNode _nameText;
		protected BitmapTextNode _jackpotPrizeToast;
		protected ButtonNode _closeJackpotBtn;
		protected Node _avatar;
		protected Node _continuousPurchase;
		protected Node _toastChallenge;
		/// <summary>
		/// Found by the name ChallengeEndTimeText under ToastChallenge, as a TtfTextNode.
		/// _toastSituationsChallengeEndTimeText uses the same name under ToastSituations as a
		/// BitmapTextNode, so the parent group is part of each field name to keep them apart.
		/// </summary>
		protected TtfTextNode _toastChallengeChallengeEndTimeText;
		protected Node _toastContests;
		protected Node _teamNameMerge;
		protected BitmapTextNode _teamName;
		protected Node _kastilMergeFriendName;
		protected TtfTextNode _friendName;
		protected BitmapTextNode _toastConteststext1;
		protected BitmapTextNode _contestPrizeFormulaText;
		protected BitmapTextNode _contestPlaceAndPercentText;
		protected BitmapTextNode _text0;
		protected BitmapTextNode _contestNameAndPlaceText;
		protected Node _kastilMerge;
		protected BitmapTextNode _contestNameText;
		protected Node _sendGifts;
		protected TtfTextNode _sendGiftstext;
		protected BitmapTextNode _sendGiftstext1;
		/// <summary>
		/// Searched as TimerText under SendGifts, while _giftFeedTimerText uses the same name under
		/// GiftFeed. Scoping each search to its own parent is what keeps the two apart. This node
		/// is exposed through SendGiftsTimerText.
		/// </summary>
		protected BitmapTextNode _sendGiftsTimerText;
		protected BitmapTextNode _descriptionText;
		protected BitmapTextNode _sendGiftstext2;
		protected Node _giftFeed;
		protected TtfTextNode _giftFeedtext1;
		protected TtfTextNode _giftFeedtext;
		protected BitmapTextNode _text3;
		protected BitmapTextNode _giftFeedTimerText;
		protected BitmapTextNode _giftFeedtext2;
		protected Node _toastSituations2;
		protected TtfTextNode _toastSituations2text2;
		protected TtfTextNode _level;
		protected Node _forMerge;
		/// <summary>
		/// Searched as MachineName under forMerge, which is itself searched under ToastSituations2.
		/// _toastMachineMachineName finds the same name under ToastMachine instead.
		/// </summary>
		protected TtfTextNode _forMergeMachineName;
		protected Node _toastSituations;
		protected BitmapTextNode _levelToUnlockText;
		protected BitmapTextNode _toastSituationsChallengeEndTimeText;
		protected BitmapTextNode _merge_white_2;
		protected BitmapTextNode _merge_white_1;
		protected BitmapTextNode _merge_white;
		protected Node _toastMachine;
		protected TtfTextNode _toastMachineMachineName;
		protected Node _toastNetworkSwitch;
		/// <summary>
		/// Searched from the root. Its clicks are the only ones passed on to outside subscribers,
		/// through the public clickDetectBtnClicked event.
		/// </summary>
		protected ButtonNode _clickDetectBtn;
		/// <summary>
		/// Static, so one logger named ToastsViewBase serves every instance and subclass; all Trace
		/// and Info calls in this class go through it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ToastsViewBase");

		/// <summary>
		/// These five properties are read-only and return the resolved fields. Callers can attach
		/// to the buttons or set the timer texts, but they cannot replace the fields.
		/// </summary>
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		public ButtonNode CloseJackpotBtn
		{
			get { return _closeJackpotBtn; }
		}
		public BitmapTextNode SendGiftsTimerText
		{
			get { return _sendGiftsTimerText; }
		}
		public BitmapTextNode GiftFeedTimerText
		{
			get { return _giftFeedTimerText; }
		}
		public ButtonNode ClickDetectBtn
		{
			get { return _clickDetectBtn; }
		}

		/// <summary>
		/// root must not be null, because its Game, ContentManager and BoundingRect are read before
		/// anything else. If InitializeComponent throws, the exception leaves the constructor with
		/// root already added as a child and only some of the fields set.
		/// </summary>
		public ToastsViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies the root's rectangle so this wrapper reports the same area as the content it
			// holds.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			// Runs last, so every lookup and subscription works on a tree that is already attached
			// under this node.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Adds only a trace entry; the setup work itself stays in the base OnInitialize.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			
			base.OnInitialize();
		}
		
		/// <summary>
		/// Mirrors OnInitialize: a trace entry, then the base teardown.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves each field by name with BfSearch and checks it right after the search. On the
		/// first null it throws ViewVerificationException naming that field, so no later lookup or
		/// subscription runs. Top-level groups are searched from _root, and their children from the
		/// group just found; for example, TeamName is searched under TeamNameMerge, which is itself
		/// searched under ToastContests. The four Clicked subscriptions come only after every check
		/// passes, so a tree that fails verification leaves no handler attached. Renaming a node in
		/// the scene means changing its string here too.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			this._boosterToasts = _root.BfSearch<Node>("BoosterToasts");
			if(_boosterToasts == null)
				throw new ViewVerificationException("Can not find field _boosterToasts");
			this._piggyBankToasts = _root.BfSearch<Node>("piggyBankToasts");
			if(_piggyBankToasts == null)
				throw new ViewVerificationException("Can not find field _piggyBankToasts");
			this._closePiggyBankBtn = _piggyBankToasts.BfSearch<ButtonNode>("ClosePiggyBankBtn");
			if(_closePiggyBankBtn == null)
				throw new ViewVerificationException("Can not find field _closePiggyBankBtn");
			this._jackpotToasts = _root.BfSearch<Node>("jackpotToasts");
			if(_jackpotToasts == null)
				throw new ViewVerificationException("Can not find field _jackpotToasts");
			this._nameText = _jackpotToasts.BfSearch<TtfTextNode>("NameText");
			if(_nameText == null)
				throw new ViewVerificationException("Can not find field _nameText");
			this._jackpotPrizeToast = _jackpotToasts.BfSearch<BitmapTextNode>("JackpotPrizeToast");
			if(_jackpotPrizeToast == null)
				throw new ViewVerificationException("Can not find field _jackpotPrizeToast");
			this._closeJackpotBtn = _jackpotToasts.BfSearch<ButtonNode>("CloseJackpotBtn");
			if(_closeJackpotBtn == null)
				throw new ViewVerificationException("Can not find field _closeJackpotBtn");
			this._avatar = _jackpotToasts.BfSearch<Node>("avatar");
			if(_avatar == null)
				throw new ViewVerificationException("Can not find field _avatar");
			this._continuousPurchase = _root.BfSearch<Node>("ContinuousPurchase");
			if(_continuousPurchase == null)
				throw new ViewVerificationException("Can not find field _continuousPurchase");
			this._toastChallenge = _root.BfSearch<Node>("ToastChallenge");
			if(_toastChallenge == null)
				throw new ViewVerificationException("Can not find field _toastChallenge");
			this._toastChallengeChallengeEndTimeText = _toastChallenge.BfSearch<TtfTextNode>("ChallengeEndTimeText");
			if(_toastChallengeChallengeEndTimeText == null)
				throw new ViewVerificationException("Can not find field _toastChallengeChallengeEndTimeText");
			this._toastContests = _root.BfSearch<Node>("ToastContests");
			if(_toastContests == null)
				throw new ViewVerificationException("Can not find field _toastContests");
			this._teamNameMerge = _toastContests.BfSearch<Node>("TeamNameMerge");
			if(_teamNameMerge == null)
				throw new ViewVerificationException("Can not find field _teamNameMerge");
			this._teamName = _teamNameMerge.BfSearch<BitmapTextNode>("TeamName");
			if(_teamName == null)
				throw new ViewVerificationException("Can not find field _teamName");
			this._kastilMergeFriendName = _toastContests.BfSearch<Node>("kastilMergeFriendName");
			if(_kastilMergeFriendName == null)
				throw new ViewVerificationException("Can not find field _kastilMergeFriendName");
			this._friendName = _kastilMergeFriendName.BfSearch<TtfTextNode>("FriendName");
			if(_friendName == null)
				throw new ViewVerificationException("Can not find field _friendName");
			this._toastConteststext1 = _toastContests.BfSearch<BitmapTextNode>("text1");
			if(_toastConteststext1 == null)
				throw new ViewVerificationException("Can not find field _toastConteststext1");
			this._contestPrizeFormulaText = _toastContests.BfSearch<BitmapTextNode>("ContestPrizeFormulaText");
			if(_contestPrizeFormulaText == null)
				throw new ViewVerificationException("Can not find field _contestPrizeFormulaText");
			this._contestPlaceAndPercentText = _toastContests.BfSearch<BitmapTextNode>("ContestPlaceAndPercentText");
			if(_contestPlaceAndPercentText == null)
				throw new ViewVerificationException("Can not find field _contestPlaceAndPercentText");
			this._text0 = _toastContests.BfSearch<BitmapTextNode>("text0");
			if(_text0 == null)
				throw new ViewVerificationException("Can not find field _text0");
			this._contestNameAndPlaceText = _toastContests.BfSearch<BitmapTextNode>("ContestNameAndPlaceText");
			if(_contestNameAndPlaceText == null)
				throw new ViewVerificationException("Can not find field _contestNameAndPlaceText");
			this._kastilMerge = _toastContests.BfSearch<Node>("kastilMerge");
			if(_kastilMerge == null)
				throw new ViewVerificationException("Can not find field _kastilMerge");
			this._contestNameText = _kastilMerge.BfSearch<BitmapTextNode>("ContestNameText");
			if(_contestNameText == null)
				throw new ViewVerificationException("Can not find field _contestNameText");
			this._sendGifts = _root.BfSearch<Node>("SendGifts");
			if(_sendGifts == null)
				throw new ViewVerificationException("Can not find field _sendGifts");
			this._sendGiftstext = _sendGifts.BfSearch<TtfTextNode>("text");
			if(_sendGiftstext == null)
				throw new ViewVerificationException("Can not find field _sendGiftstext");
			this._sendGiftstext1 = _sendGifts.BfSearch<BitmapTextNode>("text1");
			if(_sendGiftstext1 == null)
				throw new ViewVerificationException("Can not find field _sendGiftstext1");
			this._sendGiftsTimerText = _sendGifts.BfSearch<BitmapTextNode>("TimerText");
			if(_sendGiftsTimerText == null)
				throw new ViewVerificationException("Can not find field _sendGiftsTimerText");
			this._descriptionText = _sendGifts.BfSearch<BitmapTextNode>("descriptionText");
			if(_descriptionText == null)
				throw new ViewVerificationException("Can not find field _descriptionText");
			this._sendGiftstext2 = _sendGifts.BfSearch<BitmapTextNode>("text2");
			if(_sendGiftstext2 == null)
				throw new ViewVerificationException("Can not find field _sendGiftstext2");
			this._giftFeed = _root.BfSearch<Node>("GiftFeed");
			if(_giftFeed == null)
				throw new ViewVerificationException("Can not find field _giftFeed");
			this._giftFeedtext1 = _giftFeed.BfSearch<TtfTextNode>("text1");
			if(_giftFeedtext1 == null)
				throw new ViewVerificationException("Can not find field _giftFeedtext1");
			this._giftFeedtext = _giftFeed.BfSearch<TtfTextNode>("text");
			if(_giftFeedtext == null)
				throw new ViewVerificationException("Can not find field _giftFeedtext");
			this._text3 = _giftFeed.BfSearch<BitmapTextNode>("text3");
			if(_text3 == null)
				throw new ViewVerificationException("Can not find field _text3");
			this._giftFeedTimerText = _giftFeed.BfSearch<BitmapTextNode>("TimerText");
			if(_giftFeedTimerText == null)
				throw new ViewVerificationException("Can not find field _giftFeedTimerText");
			this._giftFeedtext2 = _giftFeed.BfSearch<BitmapTextNode>("text2");
			if(_giftFeedtext2 == null)
				throw new ViewVerificationException("Can not find field _giftFeedtext2");
			this._toastSituations2 = _root.BfSearch<Node>("ToastSituations2");
			if(_toastSituations2 == null)
				throw new ViewVerificationException("Can not find field _toastSituations2");
			this._toastSituations2text2 = _toastSituations2.BfSearch<TtfTextNode>("text2");
			if(_toastSituations2text2 == null)
				throw new ViewVerificationException("Can not find field _toastSituations2text2");
			this._level = _toastSituations2.BfSearch<TtfTextNode>("level");
			if(_level == null)
				throw new ViewVerificationException("Can not find field _level");
			this._forMerge = _toastSituations2.BfSearch<Node>("forMerge");
			if(_forMerge == null)
				throw new ViewVerificationException("Can not find field _forMerge");
			this._forMergeMachineName = _forMerge.BfSearch<TtfTextNode>("MachineName");
			if(_forMergeMachineName == null)
				throw new ViewVerificationException("Can not find field _forMergeMachineName");
			this._toastSituations = _root.BfSearch<Node>("ToastSituations");
			if(_toastSituations == null)
				throw new ViewVerificationException("Can not find field _toastSituations");
			this._levelToUnlockText = _toastSituations.BfSearch<BitmapTextNode>("LevelToUnlockText");
			if(_levelToUnlockText == null)
				throw new ViewVerificationException("Can not find field _levelToUnlockText");
			this._toastSituationsChallengeEndTimeText = _toastSituations.BfSearch<BitmapTextNode>("ChallengeEndTimeText");
			if(_toastSituationsChallengeEndTimeText == null)
				throw new ViewVerificationException("Can not find field _toastSituationsChallengeEndTimeText");
			this._merge_white_2 = _toastSituations.BfSearch<BitmapTextNode>("merge_white_2");
			if(_merge_white_2 == null)
				throw new ViewVerificationException("Can not find field _merge_white_2");
			this._merge_white_1 = _toastSituations.BfSearch<BitmapTextNode>("merge_white_1");
			if(_merge_white_1 == null)
				throw new ViewVerificationException("Can not find field _merge_white_1");
			this._merge_white = _toastSituations.BfSearch<BitmapTextNode>("merge_white");
			if(_merge_white == null)
				throw new ViewVerificationException("Can not find field _merge_white");
			this._toastMachine = _root.BfSearch<Node>("ToastMachine");
			if(_toastMachine == null)
				throw new ViewVerificationException("Can not find field _toastMachine");
			this._toastMachineMachineName = _toastMachine.BfSearch<TtfTextNode>("MachineName");
			if(_toastMachineMachineName == null)
				throw new ViewVerificationException("Can not find field _toastMachineMachineName");
			this._toastNetworkSwitch = _root.BfSearch<Node>("ToastNetworkSwitch");
			if(_toastNetworkSwitch == null)
				throw new ViewVerificationException("Can not find field _toastNetworkSwitch");
			this._clickDetectBtn = _root.BfSearch<ButtonNode>("clickDetectBtn");
			if(_clickDetectBtn == null)
				throw new ViewVerificationException("Can not find field _clickDetectBtn");

			this._closeBtn.Clicked += OnCloseBtnClicked;
			this._closePiggyBankBtn.Clicked += OnClosePiggyBankBtnClicked;
			this._closeJackpotBtn.Clicked += OnCloseJackpotBtnClicked;
			this._clickDetectBtn.Clicked += OnclickDetectBtnClicked;

		}

		#region State Machines Control
		//invoked when change nodes.BoosterToasts state to DailyBonusOff
		public void BoosterToasts_DailyBonusOff()
		{
			// Each event method logs at Info when it is called, so the log records every request
			// along with its group and event name.
			Log.Info("Sending event BoosterToasts DailyBonusOff");

			// The StateMachine call is inside the lambda given to ContextMarshaller.MarshalAsync
			// with this node's Game. When, and on which context, it runs is left to that
			// marshaller, and the caller gets no result back. Every method in this region has this
			// same shape and differs only in the target node and the event string.
			ContextMarshaller.MarshalAsync(Game, () => {
				// Nothing checks this literal at compile time, so it is the only link between this
				// method and the event the BoosterToasts state machine receives.
				_boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("DailyBonusOff"));
			});
		}

		//invoked when change nodes.BoosterToasts state to XPBoosterOff
		public void BoosterToasts_XPBoosterOff()
		{
			Log.Info("Sending event BoosterToasts XPBoosterOff");

			ContextMarshaller.MarshalAsync(Game, () => {
				_boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("XPBoosterOff"));
			});
		}

		//invoked when change nodes.BoosterToasts state to default
		public void BoosterToasts_default()
		{
			Log.Info("Sending event BoosterToasts default");

			ContextMarshaller.MarshalAsync(Game, () => {
				// default is sent as an ordinary event string; jackpotToasts_default sends the
				// same literal to a different group.
				_boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}

		//invoked when change nodes.jackpotToasts state to win
		public void jackpotToasts_win()
		{
			Log.Info("Sending event jackpotToasts win");

			ContextMarshaller.MarshalAsync(Game, () => {
				// Only the event is sent. This method does not change the name, prize or avatar
				// nodes found under jackpotToasts.
				_jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("win"));
			});
		}

		//invoked when change nodes.jackpotToasts state to playing
		public void jackpotToasts_playing()
		{
			Log.Info("Sending event jackpotToasts playing");

			ContextMarshaller.MarshalAsync(Game, () => {
				_jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("playing"));
			});
		}

		//invoked when change nodes.jackpotToasts state to default
		public void jackpotToasts_default()
		{
			Log.Info("Sending event jackpotToasts default");

			ContextMarshaller.MarshalAsync(Game, () => {
				_jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}

		//invoked when change nodes.ContinuousPurchase state to card_unavailable
		public void ContinuousPurchase_card_unavailable()
		{
			Log.Info("Sending event ContinuousPurchase card_unavailable");

			ContextMarshaller.MarshalAsync(Game, () => {
				// Only card_unavailable and hide are ever sent to ContinuousPurchase from this
				// class.
				_continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("card_unavailable"));
			});
		}

		//invoked when change nodes.ContinuousPurchase state to hide
		public void ContinuousPurchase_hide()
		{
			Log.Info("Sending event ContinuousPurchase hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.ToastChallenge state to time_running_out
		public void ToastChallenge_time_running_out()
		{
			Log.Info("Sending event ToastChallenge time_running_out");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("time_running_out"));
			});
		}

		//invoked when change nodes.ToastChallenge state to challenge_finished
		public void ToastChallenge_challenge_finished()
		{
			Log.Info("Sending event ToastChallenge challenge_finished");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_finished"));
			});
		}

		//invoked when change nodes.ToastChallenge state to coming_soon
		public void ToastChallenge_coming_soon()
		{
			Log.Info("Sending event ToastChallenge coming_soon");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("coming_soon"));
			});
		}

		//invoked when change nodes.ToastChallenge state to new_challenge
		public void ToastChallenge_new_challenge()
		{
			Log.Info("Sending event ToastChallenge new_challenge");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("new_challenge"));
			});
		}

		//invoked when change nodes.ToastChallenge state to challenge_step_finished
		public void ToastChallenge_challenge_step_finished()
		{
			Log.Info("Sending event ToastChallenge challenge_step_finished");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_step_finished"));
			});
		}

		//invoked when change nodes.ToastChallenge state to hide
		public void ToastChallenge_hide()
		{
			Log.Info("Sending event ToastChallenge hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				// Each group has its own hide method, and hiding one group sends nothing to the
				// others.
				_toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.ToastContests state to group_contest_lose
		public void ToastContests_group_contest_lose()
		{
			Log.Info("Sending event ToastContests group_contest_lose");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_lose"));
			});
		}

		//invoked when change nodes.ToastContests state to friend_catching_up
		public void ToastContests_friend_catching_up()
		{
			Log.Info("Sending event ToastContests friend_catching_up");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_catching_up"));
			});
		}

		//invoked when change nodes.ToastContests state to outpaced_by_friend
		public void ToastContests_outpaced_by_friend()
		{
			Log.Info("Sending event ToastContests outpaced_by_friend");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_by_friend"));
			});
		}

		//invoked when change nodes.ToastContests state to winner
		public void ToastContests_winner()
		{
			Log.Info("Sending event ToastContests winner");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("winner"));
			});
		}

		//invoked when change nodes.ToastContests state to friend_joined
		public void ToastContests_friend_joined()
		{
			Log.Info("Sending event ToastContests friend_joined");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_joined"));
			});
		}

		//invoked when change nodes.ToastContests state to rank
		public void ToastContests_rank()
		{
			Log.Info("Sending event ToastContests rank");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("rank"));
			});
		}

		//invoked when change nodes.ToastContests state to contest_finished
		public void ToastContests_contest_finished()
		{
			Log.Info("Sending event ToastContests contest_finished");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_finished"));
			});
		}

		//invoked when change nodes.ToastContests state to outpaced_friend
		public void ToastContests_outpaced_friend()
		{
			Log.Info("Sending event ToastContests outpaced_friend");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_friend"));
			});
		}

		//invoked when change nodes.ToastContests state to hide
		public void ToastContests_hide()
		{
			Log.Info("Sending event ToastContests hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastContests.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.SendGifts state to all_sent_one_time
		public void SendGifts_all_sent_one_time()
		{
			Log.Info("Sending event SendGifts all_sent_one_time");

			ContextMarshaller.MarshalAsync(Game, () => {
				_sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time"));
			});
		}

		//invoked when change nodes.SendGifts state to all_sent
		public void SendGifts_all_sent()
		{
			Log.Info("Sending event SendGifts all_sent");

			ContextMarshaller.MarshalAsync(Game, () => {
				_sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent"));
			});
		}

		//invoked when change nodes.SendGifts state to all_sent_timer
		public void SendGifts_all_sent_timer()
		{
			Log.Info("Sending event SendGifts all_sent_timer");

			ContextMarshaller.MarshalAsync(Game, () => {
				// The timer variants are separate events from their plain counterparts. This
				// method does not write SendGiftsTimerText, which is exposed so callers can fill
				// it.
				_sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_timer"));
			});
		}

		//invoked when change nodes.SendGifts state to all_sent_one_time_timer
		public void SendGifts_all_sent_one_time_timer()
		{
			Log.Info("Sending event SendGifts all_sent_one_time_timer");

			ContextMarshaller.MarshalAsync(Game, () => {
				_sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time_timer"));
			});
		}

		//invoked when change nodes.SendGifts state to hide
		public void SendGifts_hide()
		{
			Log.Info("Sending event SendGifts hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_sendGifts.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.GiftFeed state to all_collected
		public void GiftFeed_all_collected()
		{
			Log.Info("Sending event GiftFeed all_collected");

			ContextMarshaller.MarshalAsync(Game, () => {
				_giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected"));
			});
		}

		//invoked when change nodes.GiftFeed state to all_collected_timer
		public void GiftFeed_all_collected_timer()
		{
			Log.Info("Sending event GiftFeed all_collected_timer");

			ContextMarshaller.MarshalAsync(Game, () => {
				_giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected_timer"));
			});
		}

		//invoked when change nodes.GiftFeed state to all_accepted
		public void GiftFeed_all_accepted()
		{
			Log.Info("Sending event GiftFeed all_accepted");

			ContextMarshaller.MarshalAsync(Game, () => {
				_giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted"));
			});
		}

		//invoked when change nodes.GiftFeed state to all_accepted_timer
		public void GiftFeed_all_accepted_timer()
		{
			Log.Info("Sending event GiftFeed all_accepted_timer");

			ContextMarshaller.MarshalAsync(Game, () => {
				// Sends only the event; GiftFeedTimerText is exposed separately for any countdown
				// text the caller writes.
				_giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted_timer"));
			});
		}

		//invoked when change nodes.GiftFeed state to hide
		public void GiftFeed_hide()
		{
			Log.Info("Sending event GiftFeed hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_giftFeed.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to xp_booster
		public void ToastSituations2_xp_booster()
		{
			Log.Info("Sending event ToastSituations2 xp_booster");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to extra_bet
		public void ToastSituations2_extra_bet()
		{
			Log.Info("Sending event ToastSituations2 extra_bet");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("extra_bet"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to closed_contests
		public void ToastSituations2_closed_contests()
		{
			Log.Info("Sending event ToastSituations2 closed_contests");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_contests"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to comming_soon
		public void ToastSituations2_comming_soon()
		{
			Log.Info("Sending event ToastSituations2 comming_soon");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("comming_soon"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to empty_inbox
		public void ToastSituations2_empty_inbox()
		{
			Log.Info("Sending event ToastSituations2 empty_inbox");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("empty_inbox"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to maintenance
		public void ToastSituations2_maintenance()
		{
			Log.Info("Sending event ToastSituations2 maintenance");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("maintenance"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to shared_video
		public void ToastSituations2_shared_video()
		{
			Log.Info("Sending event ToastSituations2 shared_video");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("shared_video"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to closed_machine
		public void ToastSituations2_closed_machine()
		{
			Log.Info("Sending event ToastSituations2 closed_machine");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_machine"));
			});
		}

		//invoked when change nodes.ToastSituations2 state to hide
		public void ToastSituations2_hide()
		{
			Log.Info("Sending event ToastSituations2 hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.ToastSituations state to server_error
		public void ToastSituations_server_error()
		{
			Log.Info("Sending event ToastSituations server_error");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("server_error"));
			});
		}

		//invoked when change nodes.ToastSituations state to bonus_collected
		public void ToastSituations_bonus_collected()
		{
			Log.Info("Sending event ToastSituations bonus_collected");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("bonus_collected"));
			});
		}

		//invoked when change nodes.ToastSituations state to no_options_to_buy
		public void ToastSituations_no_options_to_buy()
		{
			Log.Info("Sending event ToastSituations no_options_to_buy");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("no_options_to_buy"));
			});
		}

		//invoked when change nodes.ToastSituations state to inapp_already_collected
		public void ToastSituations_inapp_already_collected()
		{
			Log.Info("Sending event ToastSituations inapp_already_collected");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("inapp_already_collected"));
			});
		}

		//invoked when change nodes.ToastSituations state to banned_user
		public void ToastSituations_banned_user()
		{
			Log.Info("Sending event ToastSituations banned_user");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("banned_user"));
			});
		}

		//invoked when change nodes.ToastSituations state to piggy_wiil_back
		public void ToastSituations_piggy_wiil_back()
		{
			Log.Info("Sending event ToastSituations piggy_wiil_back");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_wiil_back"));
			});
		}

		//invoked when change nodes.ToastSituations state to challenge_almost_done
		public void ToastSituations_challenge_almost_done()
		{
			Log.Info("Sending event ToastSituations challenge_almost_done");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("challenge_almost_done"));
			});
		}

		//invoked when change nodes.ToastSituations state to internet_lost
		public void ToastSituations_internet_lost()
		{
			Log.Info("Sending event ToastSituations internet_lost");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("internet_lost"));
			});
		}

		//invoked when change nodes.ToastSituations state to leaderboard_unlocked
		public void ToastSituations_leaderboard_unlocked()
		{
			Log.Info("Sending event ToastSituations leaderboard_unlocked");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("leaderboard_unlocked"));
			});
		}

		//invoked when change nodes.ToastSituations state to have_shared
		public void ToastSituations_have_shared()
		{
			Log.Info("Sending event ToastSituations have_shared");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("have_shared"));
			});
		}

		//invoked when change nodes.ToastSituations state to hide
		public void ToastSituations_hide()
		{
			Log.Info("Sending event ToastSituations hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastSituations.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.ToastMachine state to cannot_be_removed
		public void ToastMachine_cannot_be_removed()
		{
			Log.Info("Sending event ToastMachine cannot_be_removed");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastMachine.StateMachine.SendEvent(new ParamEvent<string>("cannot_be_removed"));
			});
		}

		//invoked when change nodes.ToastMachine state to not_available
		public void ToastMachine_not_available()
		{
			Log.Info("Sending event ToastMachine not_available");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastMachine.StateMachine.SendEvent(new ParamEvent<string>("not_available"));
			});
		}

		//invoked when change nodes.ToastMachine state to unexp_problem
		public void ToastMachine_unexp_problem()
		{
			Log.Info("Sending event ToastMachine unexp_problem");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastMachine.StateMachine.SendEvent(new ParamEvent<string>("unexp_problem"));
			});
		}

		//invoked when change nodes.ToastMachine state to hide
		public void ToastMachine_hide()
		{
			Log.Info("Sending event ToastMachine hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastMachine.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		//invoked when change nodes.ToastNetworkSwitch state to 3g
		public void ToastNetworkSwitch_3g()
		{
			Log.Info("Sending event ToastNetworkSwitch 3g");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("3g"));
			});
		}

		//invoked when change nodes.ToastNetworkSwitch state to wifi
		public void ToastNetworkSwitch_wifi()
		{
			Log.Info("Sending event ToastNetworkSwitch wifi");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("wifi"));
			});
		}

		//invoked when change nodes.ToastNetworkSwitch state to no_connection
		public void ToastNetworkSwitch_no_connection()
		{
			Log.Info("Sending event ToastNetworkSwitch no_connection");

			ContextMarshaller.MarshalAsync(Game, () => {
				_toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("no_connection"));
			});
		}

		//invoked when change nodes.ToastNetworkSwitch state to hide
		public void ToastNetworkSwitch_hide()
		{
			Log.Info("Sending event ToastNetworkSwitch hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				// Like the other hide methods, this sends an event only to this group's state
				// machine; this node and the root stay attached.
				_toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		#endregion State Machines Control
		
		#region Button Nodes Invokes
		/// <summary>
		/// Private, so only code in this class can assign it; while it is null, a click is only
		/// logged. Subclasses change what a click does by overriding OnCloseBtnClicked.
		/// </summary>
		private System.Action CloseBtnClicked;
		/// <summary>
		/// Subscribed to _closeBtn.Clicked in InitializeComponent and removed in Dispose. Because
		/// the method is virtual, an override still receives the call through that same
		/// subscription.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			// The null check keeps a click with no delegate assigned from throwing
			// NullReferenceException.
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		/// <summary>
		/// Same pattern as CloseBtnClicked, for the close button found under piggyBankToasts.
		/// </summary>
		private System.Action ClosePiggyBankBtnClicked;
		protected virtual void OnClosePiggyBankBtnClicked()
		{
			Log.Info("ClosePiggyBankBtnClicked");

			if (ClosePiggyBankBtnClicked != null)
			{
				ClosePiggyBankBtnClicked();
			}
		}
		/// <summary>
		/// Same pattern again, for the close button found under jackpotToasts.
		/// </summary>
		private System.Action CloseJackpotBtnClicked;
		protected virtual void OnCloseJackpotBtnClicked()
		{
			Log.Info("CloseJackpotBtnClicked");

			if (CloseJackpotBtnClicked != null)
			{
				CloseJackpotBtnClicked();
			}
		}
		/// <summary>
		/// Unlike the three private delegates above, this is a public event, so outside code can
		/// subscribe with += and is called on each click of clickDetectBtn.
		/// </summary>
		public event System.Action clickDetectBtnClicked;
		protected virtual void OnclickDetectBtnClicked()
		{
			Log.Info("clickDetectBtnClicked");

			if (clickDetectBtnClicked != null)
			{
				// Takes no arguments, and subscribers are called in the order they subscribed.
				clickDetectBtnClicked();
			}
		}
		#endregion Button Nodes Invokes

		/// <summary>
		/// Removes the four click handlers before base disposal, so the buttons no longer hold
		/// delegates pointing at this instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Each check covers a field left null when InitializeComponent threw before reaching
			// it; removing a handler through a null field would throw NullReferenceException.
			if (_closeBtn != null)
			{
				this._closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_closePiggyBankBtn != null)
			{
				this._closePiggyBankBtn.Clicked -= OnClosePiggyBankBtnClicked;
			}
			if (_closeJackpotBtn != null)
			{
				this._closeJackpotBtn.Clicked -= OnCloseJackpotBtnClicked;
			}
			if (_clickDetectBtn != null)
			{
				this._clickDetectBtn.Clicked -= OnclickDetectBtnClicked;
			}
			// Called last, after all handlers are removed, whatever the value of disposing.
			base.Dispose(disposing);
		}
	}
}
