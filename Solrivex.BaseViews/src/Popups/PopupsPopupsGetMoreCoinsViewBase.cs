/*
 * Wraps a scene subtree for a get-more-coins popup and binds its named nodes to typed fields. The
 * constructor adopts the given root and then finds each required node by breadth-first search,
 * throwing ViewVerificationException at the first one that is missing. Clicks on the four buttons
 * are forwarded to public Action events through virtual handlers. Paired methods send fixed string
 * events to node state machines, either through Pulse.ContextMarshaller or directly on the
 * caller's thread. Dispose detaches the click handlers that InitializeComponent attached.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Popups
{
		/// <summary>
		/// Subclasses can override the protected On...Clicked handlers to react to a click before,
		/// instead of, or after the public event is raised.
		/// </summary>
		public class PopupsPopupsGetMoreCoinsViewBase : Node
		{
			/// <summary>
			/// The logger name is a fixed string matching the class name. Lifecycle steps are
			/// logged at Trace level, and events and clicks at Info level.
			/// </summary>
			private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsGetMoreCoinsViewBase");

		/// <summary>
		/// Set in InitializeComponent to the node passed to the constructor. Modes and CloseBtn are
		/// searched directly under it.
		/// </summary>
		protected Node _root;
		public Node SceneRoot { get { return _root; } }
	
		/// <summary>
		/// Search scope for the piggy bank, watch video, savings and buy coins nodes. Its state
		/// machine receives the video, piggy and coins events.
		/// </summary>
		protected Node _modes;
		public Node Modes { get { return _modes; } }
	
		protected ButtonNode _piggyBankBtn;
		public ButtonNode PiggyBankBtn { get { return _piggyBankBtn; } }
	
		/// <summary>
		/// Searched under _piggyBankBtn rather than _modes, so the layout must place PriceText
		/// inside that button.
		/// </summary>
		protected BitmapTextNode _priceText;
		public BitmapTextNode PriceText { get { return _priceText; } }
	
		protected ButtonNode _watchVideoBtn;
		public ButtonNode WatchVideoBtn { get { return _watchVideoBtn; } }
	
		protected BitmapTextNode _savingsText;
		public BitmapTextNode SavingsText { get { return _savingsText; } }
	
		protected ButtonNode _btnBuyCoins;
		public ButtonNode BtnBuyCoins { get { return _btnBuyCoins; } }
	
		/// <summary>
		/// Searched from _root, not _modes, so the close button may sit outside the Modes subtree.
		/// </summary>
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn { get { return _closeBtn; } }
	

		/// <summary>
		/// The base node is built from the root's Game and ContentManager, and it copies the root's
		/// BoundingRect so both report the same bounds. The root is added as a child before the
		/// lookups run. If a lookup throws, the exception leaves the constructor after AddChild has
		/// already happened.
		/// </summary>
		public PopupsPopupsGetMoreCoinsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base behaviour.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line around the base behaviour.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Lookups run in dependency order: Modes first, then its buttons, then PriceText inside
		/// PiggyBankBtn. Reordering them would search a null parent. Click handlers are attached
		/// only after every node is found, so a failed verification leaves no subscriptions behind.
		/// </summary>
		void InitializeComponent(Node root)
		{
		_root = root;
	
		_modes = _root.BfSearch<Node>("Modes");
		if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
	
		_piggyBankBtn = _modes.BfSearch<ButtonNode>("PiggyBankBtn");
		if (_piggyBankBtn == null) throw new ViewVerificationException("Can not find field _piggyBankBtn");
	
		_priceText = _piggyBankBtn.BfSearch<BitmapTextNode>("PriceText");
		if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
	
		_watchVideoBtn = _modes.BfSearch<ButtonNode>("WatchVideoBtn");
		if (_watchVideoBtn == null) throw new ViewVerificationException("Can not find field _watchVideoBtn");
	
		_savingsText = _modes.BfSearch<BitmapTextNode>("SavingsText");
		if (_savingsText == null) throw new ViewVerificationException("Can not find field _savingsText");
	
		_btnBuyCoins = _modes.BfSearch<ButtonNode>("BtnBuyCoins");
		if (_btnBuyCoins == null) throw new ViewVerificationException("Can not find field _btnBuyCoins");
	
		_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
		if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
	

			_piggyBankBtn.Clicked += OnPiggyBankBtnClicked;
			_watchVideoBtn.Clicked += OnWatchVideoBtnClicked;
			_btnBuyCoins.Clicked += OnBtnBuyCoinsClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

	/// <summary>
	/// Logs, then passes a lambda to ContextMarshaller.MarshalAsync with Game. The lambda sends
	/// ParamEvent "video" to the Modes state machine. The method returns without waiting on any
	/// result from that call.
	/// </summary>
	public void Modes_video()
	{
		Log.Info("Sending event Modes video");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("video")));
	}

	/// <summary>
	/// With marshal true, the send goes through ContextMarshaller.Marshal instead of MarshalAsync.
	/// With marshal false, the event is sent directly on the calling thread and nothing is logged.
	/// </summary>
	public void Modes_video_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event Modes video");
			Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("video")));
		} else {
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("video"));
		}
	}
	
	/// <summary>
	/// Same pattern as Modes_video, with the event string "piggy".
	/// </summary>
	public void Modes_piggy()
	{
		Log.Info("Sending event Modes piggy");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy")));
	}

	public void Modes_piggy_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event Modes piggy");
			Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy")));
		} else {
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy"));
		}
	}
	
	/// <summary>
	/// Same pattern, with "coins". Video, piggy and coins are the only events these methods send to
	/// Modes.
	/// </summary>
	public void Modes_coins()
	{
		Log.Info("Sending event Modes coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
	}

	public void Modes_coins_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event Modes coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		} else {
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
	}
	
	/// <summary>
	/// Button events follow the Modes pattern but target the button's own state machine. Here the
	/// string is "click_sound_play".
	/// </summary>
	public void PiggyBankBtn_click_sound_play()
	{
		Log.Info("Sending event PiggyBankBtn click_sound_play");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
	}

	public void PiggyBankBtn_click_sound_play_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event PiggyBankBtn click_sound_play");
			Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		} else {
			_piggyBankBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
		}
	}
	
	/// <summary>
	/// Sends "click_sound_default" to the piggy bank button.
	/// </summary>
	public void PiggyBankBtn_click_sound_default()
	{
		Log.Info("Sending event PiggyBankBtn click_sound_default");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
	}

	public void PiggyBankBtn_click_sound_default_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event PiggyBankBtn click_sound_default");
			Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		} else {
			_piggyBankBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
		}
	}
	
	/// <summary>
	/// The watch video button gets the same two sound events as the piggy bank button.
	/// </summary>
	public void WatchVideoBtn_click_sound_play()
	{
		Log.Info("Sending event WatchVideoBtn click_sound_play");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _watchVideoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
	}

	public void WatchVideoBtn_click_sound_play_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event WatchVideoBtn click_sound_play");
			Pulse.ContextMarshaller.Marshal(Game, () => _watchVideoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		} else {
			_watchVideoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
		}
	}
	
	public void WatchVideoBtn_click_sound_default()
	{
		Log.Info("Sending event WatchVideoBtn click_sound_default");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _watchVideoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
	}

	public void WatchVideoBtn_click_sound_default_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event WatchVideoBtn click_sound_default");
			Pulse.ContextMarshaller.Marshal(Game, () => _watchVideoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		} else {
			_watchVideoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
		}
	}
	
	/// <summary>
	/// The buy coins button also gets only the two sound events.
	/// </summary>
	public void BtnBuyCoins_click_sound_play()
	{
		Log.Info("Sending event BtnBuyCoins click_sound_play");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnBuyCoins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
	}

	public void BtnBuyCoins_click_sound_play_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event BtnBuyCoins click_sound_play");
			Pulse.ContextMarshaller.Marshal(Game, () => _btnBuyCoins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		} else {
			_btnBuyCoins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
		}
	}
	
	public void BtnBuyCoins_click_sound_default()
	{
		Log.Info("Sending event BtnBuyCoins click_sound_default");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnBuyCoins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
	}

	public void BtnBuyCoins_click_sound_default_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event BtnBuyCoins click_sound_default");
			Pulse.ContextMarshaller.Marshal(Game, () => _btnBuyCoins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		} else {
			_btnBuyCoins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
		}
	}
	
	/// <summary>
	/// Only the close button is sent "hide" and "up"; the other buttons are sent just the sound
	/// events.
	/// </summary>
	public void CloseBtn_hide()
	{
		Log.Info("Sending event CloseBtn hide");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
	}

	public void CloseBtn_hide_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event CloseBtn hide");
			Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		} else {
			_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		}
	}
	
	/// <summary>
	/// Sends "up" to the close button's state machine, using the same async marshalling as
	/// CloseBtn_hide.
	/// </summary>
	public void CloseBtn_up()
	{
		Log.Info("Sending event CloseBtn up");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
	}

	public void CloseBtn_up_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event CloseBtn up");
			Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		} else {
			_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
		}
	}
	
	/// <summary>
	/// The close button also takes the shared sound events, in both async and Sync forms.
	/// </summary>
	public void CloseBtn_click_sound_play()
	{
		Log.Info("Sending event CloseBtn click_sound_play");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
	}

	public void CloseBtn_click_sound_play_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event CloseBtn click_sound_play");
			Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		} else {
			_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
		}
	}
	
	public void CloseBtn_click_sound_default()
	{
		Log.Info("Sending event CloseBtn click_sound_default");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
	}

	public void CloseBtn_click_sound_default_Sync(bool marshal = true)
	{
		if (marshal) {
			Log.Info("Sending event CloseBtn click_sound_default");
			Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		} else {
			_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
		}
	}
	

		/// <summary>
		/// Each event is raised by the matching On...Clicked handler and stays null until something
		/// subscribes.
		/// </summary>
		public event Action PiggyBankBtnClicked;
		public event Action WatchVideoBtnClicked;
		public event Action BtnBuyCoinsClicked;
		public event Action CloseBtnClicked;
		

		/// <summary>
		/// Attached to _piggyBankBtn.Clicked in InitializeComponent. It logs the click, then raises
		/// PiggyBankBtnClicked only when there is a subscriber, so a click with no listeners just
		/// logs.
		/// </summary>
		protected virtual void OnPiggyBankBtnClicked()
		{
			Log.Info("PiggyBankBtnClicked");
			if (PiggyBankBtnClicked != null)
			{
				PiggyBankBtnClicked();
			}

		}

		/// <summary>
		/// Same shape as OnPiggyBankBtnClicked, for the watch video button.
		/// </summary>
		protected virtual void OnWatchVideoBtnClicked()
		{
			Log.Info("WatchVideoBtnClicked");
			if (WatchVideoBtnClicked != null)
			{
				WatchVideoBtnClicked();
			}

		}

		/// <summary>
		/// Same shape, for the buy coins button.
		/// </summary>
		protected virtual void OnBtnBuyCoinsClicked()
		{
			Log.Info("BtnBuyCoinsClicked");
			if (BtnBuyCoinsClicked != null)
			{
				BtnBuyCoinsClicked();
			}

		}

		/// <summary>
		/// Same shape, for the close button.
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
		/// Removes this view's handlers from each button's Clicked event before base disposal.
		/// Afterwards, later Clicked raises do not reach these handlers. The null checks let it run
		/// even when some fields were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_piggyBankBtn != null) _piggyBankBtn.Clicked -= OnPiggyBankBtnClicked;
			if (_watchVideoBtn != null) _watchVideoBtn.Clicked -= OnWatchVideoBtnClicked;
			if (_btnBuyCoins != null) _btnBuyCoins.Clicked -= OnBtnBuyCoinsClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose(disposing);
		}

	}
}
