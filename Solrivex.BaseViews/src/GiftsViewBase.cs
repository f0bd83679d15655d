/*
 * Wraps a loaded scene node tree as the gifts screen. The constructor adopts the given root node
 * and resolves each named child by breadth-first search, throwing ViewVerificationException at the
 * first one missing. Button clicks flow through virtual handlers into public Action events that
 * controllers subscribe to. Public methods push named string events into the state machines of the
 * Modes, ButtonStates, ShowAllBTn and CollectBtn nodes, marshalled through the game or sent
 * directly. Dispose detaches the button handlers before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews
{
    public class GiftsViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances: Trace records lifecycle steps, and Info records
        /// sent state events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GiftsViewBase");
        
        #pragma warning disable 0169, 0414
        
        /// <summary>
        /// Holds the node passed to the constructor; the other fields are found beneath it. Lookups
        /// are nested: ShowAllBTn, RetryBtn and the rest are searched only inside Modes, timer,
        /// CollectBtn and FConnectBtn only inside ButtonStates, and each BtnName only inside its
        /// own button, so a same-named node elsewhere in the tree is not picked up.
        /// </summary>
        protected Node _root;
		protected Node _treasureBoxPlaceLobby3;
		protected ButtonNode _closeBtn;
		protected ButtonNode _inboxBtn;
		protected ButtonNode _sendGiftsBtn;
		protected Node _modes;
		protected ButtonNode _showAllBTn;
		protected ButtonNode _retryBtn;
		protected BitmapTextNode _retryBtnBtnName;
		protected ButtonNode _supportBtn;
		protected BitmapTextNode _supportBtnBtnName;
		protected Node _giftsScrollingArea;
		protected BitmapTextNode _maxGiftText;
		protected MultilineBitmapTextNode _giftsLimit;
		protected Node _infoHolder;
		protected Node _buttonStates;
		protected BitmapTextNode _timer;
		protected ButtonNode _collectBtn;
		protected ButtonNode _fConnectBtn;
		protected Node _slider;
		protected Node _sliderBg;

        /// <summary>
        /// Only these four nodes are exposed publicly; the rest stay reachable to subclasses
        /// through the protected fields.
        /// </summary>
        public Node InfoHolder
        {
            get
            {
                return this._infoHolder;
            }
        }
        public BitmapTextNode Timer
        {
            get
            {
                return this._timer;
            }
        }
        public Node Slider
        {
            get
            {
                return this._slider;
            }
        }
        public Node SliderBg
        {
            get
            {
                return this._sliderBg;
            }
        }

        public event Action CloseBtnClicked;

        public event Action InboxBtnClicked;

        public event Action SendGiftsBtnClicked;

        public event Action ShowAllBTnClicked;

        public event Action RetryBtnClicked;

        public event Action SupportBtnClicked;
        
        public event Action CollectBtnClicked;
        
        public event Action FConnectBtnClicked;

        /// <summary>
        /// Game and ContentManager come from the root node. Copying BoundingRect gives this wrapper
        /// the same bounds as the tree it hosts. The root is added as a child before the lookups
        /// run, so a ViewVerificationException is thrown after the root has already been attached.
        /// </summary>
        public GiftsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Click handlers are attached only after every lookup has succeeded, so a missing node
		/// throws before any button holds a reference to this view. Renaming a node in the scene
		/// means changing its search string here.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_treasureBoxPlaceLobby3 = _root.BfSearch<Node>("TreasureBoxPlaceLobby3");
			if (_treasureBoxPlaceLobby3 == null)
				throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby3");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_inboxBtn = _root.BfSearch<ButtonNode>("InboxBtn");
			if (_inboxBtn == null)
				throw new ViewVerificationException("Can not find field _inboxBtn");
			_sendGiftsBtn = _root.BfSearch<ButtonNode>("SendGiftsBtn");
			if (_sendGiftsBtn == null)
				throw new ViewVerificationException("Can not find field _sendGiftsBtn");
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_showAllBTn = _modes.BfSearch<ButtonNode>("ShowAllBTn");
			if (_showAllBTn == null)
				throw new ViewVerificationException("Can not find field _showAllBTn");
			_retryBtn = _modes.BfSearch<ButtonNode>("RetryBtn");
			if (_retryBtn == null)
				throw new ViewVerificationException("Can not find field _retryBtn");
			_retryBtnBtnName = _retryBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_retryBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _retryBtnBtnName");
			_supportBtn = _modes.BfSearch<ButtonNode>("SupportBtn");
			if (_supportBtn == null)
				throw new ViewVerificationException("Can not find field _supportBtn");
			_supportBtnBtnName = _supportBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_supportBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _supportBtnBtnName");
			_giftsScrollingArea = _modes.BfSearch<Node>("GiftsScrollingArea");
			if (_giftsScrollingArea == null)
				throw new ViewVerificationException("Can not find field _giftsScrollingArea");
			_maxGiftText = _modes.BfSearch<BitmapTextNode>("MaxGiftText");
			if (_maxGiftText == null)
				throw new ViewVerificationException("Can not find field _maxGiftText");
			_giftsLimit = _modes.BfSearch<MultilineBitmapTextNode>("GiftsLimit");
			if (_giftsLimit == null)
				throw new ViewVerificationException("Can not find field _giftsLimit");
			_infoHolder = _modes.BfSearch<Node>("InfoHolder");
			if (_infoHolder == null)
				throw new ViewVerificationException("Can not find field _infoHolder");
			_buttonStates = _modes.BfSearch<Node>("ButtonStates");
			if (_buttonStates == null)
				throw new ViewVerificationException("Can not find field _buttonStates");
			_timer = _buttonStates.BfSearch<BitmapTextNode>("timer");
			if (_timer == null)
				throw new ViewVerificationException("Can not find field _timer");
			_collectBtn = _buttonStates.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
				throw new ViewVerificationException("Can not find field _collectBtn");
			_fConnectBtn = _buttonStates.BfSearch<ButtonNode>("FConnectBtn");
			if (_fConnectBtn == null)
				throw new ViewVerificationException("Can not find field _fConnectBtn");
			_slider = _modes.BfSearch<Node>("Slider");
			if (_slider == null)
				throw new ViewVerificationException("Can not find field _slider");
			_sliderBg = _modes.BfSearch<Node>("SliderBg");
			if (_sliderBg == null)
				throw new ViewVerificationException("Can not find field _sliderBg");
            
            
            // Subscribing to events
            _closeBtn.Clicked += OnCloseBtnClicked;
            _inboxBtn.Clicked += OnInboxBtnClicked;
            _sendGiftsBtn.Clicked += OnSendGiftsBtnClicked;
            _showAllBTn.Clicked += OnShowAllBTnClicked;
            _retryBtn.Clicked += OnRetryBtnClicked;
            _supportBtn.Clicked += OnSupportBtnClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
            _fConnectBtn.Clicked += OnFConnectBtnClicked;
        
		}

        /// <summary>
        /// With marshal true, the event is logged and sent through ContextMarshaller.Marshal with
        /// Game. With marshal false, it is sent on the calling thread and nothing is logged. The
        /// other _Sync methods below follow the same pattern with different target nodes and event
        /// names.
        /// </summary>
        public void Modes_no_to_collect_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event Modes no_to_collect");
            	ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect")); });
			} else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("no_to_collect"));
			}
        }
        public void Modes_hide_msg_gaby_btn_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event Modes hide_msg_gaby_btn");
            	ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby_btn")); });
			} else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby_btn"));
			}
        }
        public void Modes_hide_msg_btn_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event Modes hide_msg_btn");
            	ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_btn")); });
			} else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_btn"));
			}
        }

        /// <summary>
        /// Unlike the _Sync methods, this one always goes through MarshalAsync and has no
        /// direct-send branch.
        /// </summary>
        public void Modes_error()
		{
            Log.Info("Sending event Modes error");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("error")); });
        }
        public void Modes_hide_msg_gaby_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event Modes hide_msg_gaby");
            	ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby")); });
			} else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg_gaby"));
			}
        }
        public void Modes_hide_msg_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event Modes hide_msg");
            	ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg")); });
			} else {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_msg"));
			}
        }

		/// <summary>
		/// Both ShowAllBTn events go only through MarshalAsync; the button's own state machine
		/// receives them, not Modes.
		/// </summary>
		public void ShowAllBTn_btn_hide()
		{
            Log.Info("Sending event ShowAllBTn btn_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")); });
        }
		public void ShowAllBTn_up()
		{
            Log.Info("Sending event ShowAllBTn up");
            ContextMarshaller.MarshalAsync(Game, () => { _showAllBTn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }
        /// <summary>
        /// ButtonStates is the container found to hold timer, CollectBtn and FConnectBtn, so its
        /// events act on that group rather than on a single button.
        /// </summary>
        public void ButtonStates_fconnect_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event ButtonStates fconnect");
            	ContextMarshaller.Marshal(Game, () => { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect")); });
			} else {
            _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("fconnect"));
			}
        }
        public void ButtonStates_collect_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event ButtonStates collect");
            	ContextMarshaller.Marshal(Game, () => { _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect")); });
			} else {
            _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("collect"));
			}
        }

		/// <summary>
		/// Sends the same "dis" event as CollectBtn_dis_Sync; the only difference is MarshalAsync
		/// in place of Marshal or a direct send.
		/// </summary>
		public void CollectBtn_dis()
		{
            Log.Info("Sending event CollectBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }
        public void CollectBtn_dis_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event CollectBtn dis");
            	ContextMarshaller.Marshal(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
			} else {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
        public void CollectBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
            	Log.Info("Sending event CollectBtn up");
            	ContextMarshaller.Marshal(Game, () => { _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			} else {
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

        /// <summary>
        /// Each handler logs first and then raises its public event only if it has subscribers, so
        /// a click with no listeners just writes a log line. An override that does not call the
        /// base method stops the public event from firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
		{
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) CloseBtnClicked();
        }
        protected virtual void OnInboxBtnClicked()
		{
            Log.Info("InboxBtnClicked");
            if (InboxBtnClicked != null) InboxBtnClicked();
        }
        protected virtual void OnSendGiftsBtnClicked()
		{
            Log.Info("SendGiftsBtnClicked");
            if (SendGiftsBtnClicked != null) SendGiftsBtnClicked();
        }
        protected virtual void OnShowAllBTnClicked()
		{
            Log.Info("ShowAllBTnClicked");
            if (ShowAllBTnClicked != null) ShowAllBTnClicked();
        }
        protected virtual void OnRetryBtnClicked()
		{
            Log.Info("RetryBtnClicked");
            if (RetryBtnClicked != null) RetryBtnClicked();
        }
        protected virtual void OnSupportBtnClicked()
		{
            Log.Info("SupportBtnClicked");
            if (SupportBtnClicked != null) SupportBtnClicked();
        }
        protected virtual void OnCollectBtnClicked()
		{
            Log.Info("CollectBtnClicked");
            if (CollectBtnClicked != null) CollectBtnClicked();
        }
        protected virtual void OnFConnectBtnClicked()
		{
            Log.Info("FConnectBtnClicked");
            if (FConnectBtnClicked != null) FConnectBtnClicked();
        }

		/// <summary>
		/// Each button is null-checked before its handler is removed. Unsubscribing means the
		/// buttons no longer keep delegates pointing at this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_inboxBtn != null)
			{
				_inboxBtn.Clicked -= OnInboxBtnClicked;
			}
			if (_sendGiftsBtn != null)
			{
				_sendGiftsBtn.Clicked -= OnSendGiftsBtnClicked;
			}
			if (_showAllBTn != null)
			{
				_showAllBTn.Clicked -= OnShowAllBTnClicked;
			}
			if (_retryBtn != null)
			{
				_retryBtn.Clicked -= OnRetryBtnClicked;
			}
			if (_supportBtn != null)
			{
				_supportBtn.Clicked -= OnSupportBtnClicked;
			}
			if (_collectBtn != null)
			{
				_collectBtn.Clicked -= OnCollectBtnClicked;
			}
			if (_fConnectBtn != null)
			{
				_fConnectBtn.Clicked -= OnFConnectBtnClicked;
			}
			
			// Base disposal runs last, after all eight handlers have been detached.
			base.Dispose(disposing);
		}

        #pragma warning restore 0169, 0414
    }
}
