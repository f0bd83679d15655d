/*
 * Wraps a loaded level-up popup scene in a Node. The constructor adopts the given root node as a
 * child, looks up ten named nodes beneath it and exposes them through read-only properties. Clicks
 * on the close button, share checkbox and collect button are re-raised as public C# events and
 * unhooked again in Dispose. The other public methods come in pairs that each send one fixed
 * string event to a node's state machine: a plain form through ContextMarshaller.MarshalAsync, and
 * a _Sync form through ContextMarshaller.Marshal or, when asked not to marshal, directly on the
 * calling thread.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;	
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsLevelUpPopupLevelUp_verticalViewBase : Node
	{
		/// <summary>
		/// Lifecycle steps are logged at Trace level, while sent events and clicks are logged at
		/// Info level.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpPopupLevelUp_verticalViewBase", null);

		/// <summary>
		/// _root is the node passed to the constructor, and every other field is found beneath it;
		/// all of them are assigned only in InitializeComponent.
		/// </summary>
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected BitmapTextNode _loyaltyPointsText;
		protected CheckBoxNode _shareChb;
		protected ButtonNode _collectBtn;
		/// <summary>
		/// Besides being exposed, _winStates is the search root for _vIPBonusText and
		/// _levelUpBonusText.
		/// </summary>
		protected Node _winStates;
		protected BitmapTextNode _vIPBonusText;
		protected BitmapTextNode _levelUpBonusText;
		protected BitmapTextNode _coinsText;
		protected BitmapTextNode _levelText;
		
		public Node SceneRoot { get { return _root; }}
		public ButtonNode CloseBtn { get { return _closeBtn; }}
		public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; }}
		public CheckBoxNode ShareChb { get { return _shareChb; }}
		public ButtonNode CollectBtn { get { return _collectBtn; }}
		public Node WinStates { get { return _winStates; }}
		public BitmapTextNode VIPBonusText { get { return _vIPBonusText; }}
		public BitmapTextNode LevelUpBonusText { get { return _levelUpBonusText; }}
		public BitmapTextNode CoinsText { get { return _coinsText; }}
		public BitmapTextNode LevelText { get { return _levelText; }}
		
		/// <summary>
		/// Raised with no arguments from the matching On...Clicked handler; while nothing is
		/// subscribed, a click only writes a log line.
		/// </summary>
		public event System.Action closeBtnClicked;
		public event System.Action ShareChbClicked;
		public event System.Action collectBtnClicked;

        /// <summary>
        /// The base Node receives the root's Game and ContentManager, so the view shares them. The
        /// bounding rect is copied before the root is added as a child, and a missing named node
        /// makes InitializeComponent throw ViewVerificationException out of this constructor.
        /// </summary>
        public PopupsLevelUpPopupLevelUp_verticalViewBase(Node root)
			: base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			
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

		/// <summary>
		/// Each lookup is checked straight away, so later lines can use earlier results without
		/// null checks, and _winStates must be resolved before its two text children. Click
		/// handlers are attached only after every lookup has passed.
		/// </summary>
		private void InitializeComponent(Node root)
		{	
			_root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
			_shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_collectBtn = _root.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_winStates = _root.BfSearch<Node>("WinStates");
			if (_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
			_vIPBonusText = _winStates.BfSearch<BitmapTextNode>("VIPBonusText");
			if (_vIPBonusText == null) throw new ViewVerificationException("Can not find field _vIPBonusText");
			_levelUpBonusText = _winStates.BfSearch<BitmapTextNode>("LevelUpBonusText");
			if (_levelUpBonusText == null) throw new ViewVerificationException("Can not find field _levelUpBonusText");
			_coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
			if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
			_levelText = _root.BfSearch<BitmapTextNode>("LevelText");
			if (_levelText == null) throw new ViewVerificationException("Can not find field _levelText");

			_closeBtn.Clicked+= OncloseBtnClicked;
			_shareChb.Clicked+= OnShareChbClicked;
			_collectBtn.Clicked+= OncollectBtnClicked;
		}

		/// <summary>
		/// Logs, then passes the send to ContextMarshaller.MarshalAsync with this view's Game;
		/// "maxBet" has to match an event name in the root's state machine.
		/// </summary>
		public void Root_maxBet()
		{
			Log.Info("Sending event Root maxBet");
			ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
		}
		
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal; with marshal false it
		/// runs on the caller's thread and nothing is logged.
		/// </summary>
		public  void Root_maxBet_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event Root maxBet");
			ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
				} else {
			_root.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
			}
		}

		public void Root_default()
		{
			Log.Info("Sending event Root default");
			ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public  void Root_default_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event Root default");
			ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
				} else {
			_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}



		/// <summary>
		/// Same pair pattern as the root events, aimed at the close button's own state machine; the
		/// collect button has a matching set of sound methods.
		/// </summary>
		public void closeBtn_click_sound_play()
		{
			Log.Info("Sending event closeBtn click_sound_play");
			ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public  void closeBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event closeBtn click_sound_play");
			ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				} else {
			_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void closeBtn_click_sound_default()
		{
			Log.Info("Sending event closeBtn click_sound_default");
			ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public  void closeBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event closeBtn click_sound_default");
			ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				} else {
			_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public  void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.Marshal(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
				} else {
			_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public  void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.Marshal(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				} else {
			_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}



		public void collectBtn_click_sound_play()
		{
			Log.Info("Sending event collectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public  void collectBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event collectBtn click_sound_play");
			ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				} else {
			_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void collectBtn_click_sound_default()
		{
			Log.Info("Sending event collectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public  void collectBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event collectBtn click_sound_default");
			ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				} else {
			_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}



		/// <summary>
		/// Sent to the node under which the VIP and level-up bonus texts were found.
		/// </summary>
		public void WinStates_win_no_mult()
		{
			Log.Info("Sending event WinStates win_no_mult");
			ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")));
		}
		
		public  void WinStates_win_no_mult_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event WinStates win_no_mult");
			ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")));
				} else {
			_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
			}
		}

		public void WinStates_win_default()
		{
			Log.Info("Sending event WinStates win_default");
			ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")));
		}
		
		public  void WinStates_win_default_Sync(bool marshal = true)
		{
			if (marshal) {
			Log.Info("Sending event WinStates win_default");
			ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")));
				} else {
			_winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default"));
			}
		}




		/// <summary>
		/// Virtual so a subclass can react to the click; an override that skips the base call stops
		/// closeBtnClicked from being raised.
		/// </summary>
		protected virtual void OncloseBtnClicked ()
		{	
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null){
				closeBtnClicked();
			}
		}

		protected virtual void OnShareChbClicked ()
		{	
			Log.Info("ShareChbClicked");
			if (ShareChbClicked != null){
				ShareChbClicked();
			}
		}

		protected virtual void OncollectBtnClicked ()
		{	
			Log.Info("collectBtnClicked");
			if (collectBtnClicked != null){
				collectBtnClicked();
			}
		}

		/// <summary>
		/// Removes the three click handlers before base disposal; the null checks let this run even
		/// if a field was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked-= OncloseBtnClicked;
			if (_shareChb != null) _shareChb.Clicked-= OnShareChbClicked;
			if (_collectBtn != null) _collectBtn.Clicked-= OncollectBtnClicked;
			base.Dispose(disposing);
		}
    }
}
