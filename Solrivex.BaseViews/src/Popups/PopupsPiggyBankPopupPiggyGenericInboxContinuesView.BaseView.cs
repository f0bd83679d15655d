/*
 * Wraps a scene node as a popup view. The constructor takes over the given root's bounding rect,
 * adds the root as a child, and resolves named descendant nodes into fields, throwing
 * ViewVerificationException at the first name it cannot find. Public methods send named string
 * events to the state machines of the Modes and prizeController nodes, in one of three ways:
 * queued through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly
 * from the caller. A click on the buy button goes through OnbuyBtnClicked to the buyBtnClicked
 * event, and Dispose detaches that handler.
 */
using System;
using Pulse;
using Pulse.Scene;
using MetroLog;
using Pulse.Components;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups {
	public class PopupsPiggyBankPopupPiggyGenericInboxContinuesViewBase : Node
	{
		/// <summary>
		/// The logger is named after the class; Trace marks lifecycle steps, and Info marks sent
		/// events and clicks.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupPiggyGenericInboxContinuesViewBase");
		/// <summary>
		/// Every lookup in InitializeComponent starts from this node, directly or through a node
		/// found under it.
		/// </summary>
		protected Node _root;
		public Node SceneRoot => _root;
		protected Node _modes;
		public Node Modes => _modes;
		protected BitmapTextNode _currentMoreTxt;
		public BitmapTextNode CurrentMoreTxt => _currentMoreTxt;
		protected Node _prizeController;
		public Node PrizeController => _prizeController;
		protected BitmapTextNode _boosterValueTxt_1;
		public BitmapTextNode BoosterValueTxt_1 => _boosterValueTxt_1;
		protected Node _boosterHolder_1;
		public Node BoosterHolder_1 => _boosterHolder_1;
		protected BitmapTextNode _coinsTxt;
		public BitmapTextNode CoinsTxt => _coinsTxt;
		protected Node _boosterHolder_0;
		public Node BoosterHolder_0 => _boosterHolder_0;
		protected BitmapTextNode _nextMoreTxt;
		public BitmapTextNode NextMoreTxt => _nextMoreTxt;
		protected BitmapTextNode _moreTxt;
		public BitmapTextNode MoreTxt => _moreTxt;
		protected ButtonNode _buyBtn;
		public ButtonNode BuyBtn => _buyBtn;
		protected BitmapTextNode _ptsTxt;
		public BitmapTextNode PtsTxt => _ptsTxt;
		protected BitmapTextNode _priceTxt;
		public BitmapTextNode PriceTxt => _priceTxt;
		/// <summary>
		/// Raised without arguments on each click of _buyBtn; with no subscribers a click is only
		/// logged.
		/// </summary>
		public event Action buyBtnClicked;
		public PopupsPiggyBankPopupPiggyGenericInboxContinuesViewBase(
			Node root
		) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copying the root's bounds makes this wrapper cover the same area as the content it
			// holds.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// This runs last, so a missing node makes the constructor throw after the root has
			// already been added as a child.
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
		/// The lookups are nested: each search runs under a node found earlier. Modes is searched
		/// under the root. The text nodes, prizeController and buyBtn are searched under Modes, the
		/// booster and coin nodes under prizeController, and ptsTxt and priceTxt under buyBtn. Any
		/// reordering must still resolve a parent before its children. The Clicked handler is
		/// attached only after every lookup succeeds.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_currentMoreTxt = _modes.BfSearch<BitmapTextNode>("currentMoreTxt");
			if (_currentMoreTxt == null) throw new ViewVerificationException("Can not find field _currentMoreTxt");
			_prizeController = _modes.BfSearch<Node>("prizeController");
			if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController");
			_boosterValueTxt_1 = _prizeController.BfSearch<BitmapTextNode>("boosterValueTxt_1");
			if (_boosterValueTxt_1 == null) throw new ViewVerificationException("Can not find field _boosterValueTxt_1");
			_boosterHolder_1 = _prizeController.BfSearch<Node>("boosterHolder_1");
			if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
			_coinsTxt = _prizeController.BfSearch<BitmapTextNode>("coinsTxt");
			if (_coinsTxt == null) throw new ViewVerificationException("Can not find field _coinsTxt");
			_boosterHolder_0 = _prizeController.BfSearch<Node>("boosterHolder_0");
			if (_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0");
			_nextMoreTxt = _modes.BfSearch<BitmapTextNode>("nextMoreTxt");
			if (_nextMoreTxt == null) throw new ViewVerificationException("Can not find field _nextMoreTxt");
			_moreTxt = _modes.BfSearch<BitmapTextNode>("moreTxt");
			if (_moreTxt == null) throw new ViewVerificationException("Can not find field _moreTxt");
			_buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_ptsTxt = _buyBtn.BfSearch<BitmapTextNode>("ptsTxt");
			if (_ptsTxt == null) throw new ViewVerificationException("Can not find field _ptsTxt");
			_priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
			if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
			_buyBtn.Clicked += OnbuyBtnClicked;
		}
		/// <summary>
		/// The lambda that sends "Modes_final" to _modes' state machine is handed to
		/// ContextMarshaller.MarshalAsync with Game instead of running here.
		/// </summary>
		public void Modes_Modes_final() {
			Log.Info("Sending event Modes Modes_final");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_final")));
		}
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs
		/// directly on the calling thread and writes no log entry.
		/// </summary>
		public void Modes_Modes_final_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes Modes_final");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_final")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_final"));
			}
		}
		/// <summary>
		/// Same pattern as Modes_Modes_final, but the event string is "Modes_hide".
		/// </summary>
		public void Modes_Modes_hide() {
			Log.Info("Sending event Modes Modes_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide")));
		}
		public void Modes_Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes Modes_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide"));
			}
		}
		/// <summary>
		/// Same pattern again, with "Modes_show".
		/// </summary>
		public void Modes_Modes_show() {
			Log.Info("Sending event Modes Modes_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_show")));
		}
		public void Modes_Modes_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes Modes_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_show")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_show"));
			}
		}
		/// <summary>
		/// These three pairs target _prizeController's state machine, not _modes', and differ only
		/// in the event string: "prizeController_one", "_two" or "_three".
		/// </summary>
		public void prizeController_prizeController_two() {
			Log.Info("Sending event prizeController prizeController_two");
			ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_two")));
		}
		public void prizeController_prizeController_two_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event prizeController prizeController_two");
				ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_two")));
			} else {
				_prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_two"));
			}
		}
		public void prizeController_prizeController_three() {
			Log.Info("Sending event prizeController prizeController_three");
			ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_three")));
		}
		public void prizeController_prizeController_three_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event prizeController prizeController_three");
				ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_three")));
			} else {
				_prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_three"));
			}
		}
		public void prizeController_prizeController_one() {
			Log.Info("Sending event prizeController prizeController_one");
			ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_one")));
		}
		public void prizeController_prizeController_one_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event prizeController prizeController_one");
				ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_one")));
			} else {
				_prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_one"));
			}
		}
		/// <summary>
		/// Virtual, so a subclass can replace the forwarding; the null check avoids invoking an
		/// event that has no subscribers.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if (buyBtnClicked != null) {
				buyBtnClicked();
			}
		}
		/// <summary>
		/// Detaches the click handler before base disposal. The null check covers the case where
		/// InitializeComponent threw before _buyBtn was assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			base.Dispose(disposing);
		}
	}
}
