/*
 * Wraps a scene node as a sale popup view, built like
 * PopupsPiggyBankPopupPiggyGenericInboxContinuesViewBase. The constructor copies the root's
 * bounds, adds the root as a child and resolves named nodes, throwing ViewVerificationException at
 * the first one missing. In place of the three more-text nodes it resolves a single saleTxt node,
 * and it offers no Modes_final event. Methods send string events to the Modes or prizeController
 * state machines, queued through ContextMarshaller.MarshalAsync, through Marshal, or directly. Buy
 * button clicks are forwarded to buyBtnClicked until Dispose detaches the handler.
 */
using System;
using Pulse;
using Pulse.Scene;
using MetroLog;
using Pulse.Components;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups {
	public class PopupsPiggyBankPopupPiggyGenericInboxSaleViewBase : Node
	{
		/// <summary>
		/// Logger named after this class; lifecycle steps log at Trace, and events and clicks log
		/// at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupPiggyGenericInboxSaleViewBase");
		/// <summary>
		/// Every lookup in InitializeComponent descends from this node.
		/// </summary>
		protected Node _root;
		public Node SceneRoot => _root;
		protected Node _modes;
		public Node Modes => _modes;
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
		protected BitmapTextNode _saleTxt;
		public BitmapTextNode SaleTxt => _saleTxt;
		protected ButtonNode _buyBtn;
		public ButtonNode BuyBtn => _buyBtn;
		protected BitmapTextNode _ptsTxt;
		public BitmapTextNode PtsTxt => _ptsTxt;
		protected BitmapTextNode _priceTxt;
		public BitmapTextNode PriceTxt => _priceTxt;
		/// <summary>
		/// Raised without arguments on each buy button click; when nothing is subscribed the click
		/// is only logged.
		/// </summary>
		public event Action buyBtnClicked;
		public PopupsPiggyBankPopupPiggyGenericInboxSaleViewBase(
			Node root
		) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Gives the wrapper the same bounds as the root it wraps.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Runs after AddChild, so a failed lookup throws out of the constructor with the root
			// already attached.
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
		/// Searches are nested: prizeController, saleTxt and buyBtn are found under Modes, the
		/// booster and coin nodes under prizeController, and ptsTxt and priceTxt under buyBtn. A
		/// parent must therefore be resolved before its children. The click handler is attached
		/// only after all lookups succeed.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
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
			_saleTxt = _modes.BfSearch<BitmapTextNode>("saleTxt");
			if (_saleTxt == null) throw new ViewVerificationException("Can not find field _saleTxt");
			_buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_ptsTxt = _buyBtn.BfSearch<BitmapTextNode>("ptsTxt");
			if (_ptsTxt == null) throw new ViewVerificationException("Can not find field _ptsTxt");
			_priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
			if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
			_buyBtn.Clicked += OnbuyBtnClicked;
		}
		/// <summary>
		/// Hands the send of "Modes_hide" to ContextMarshaller.MarshalAsync with Game rather than
		/// calling the state machine here.
		/// </summary>
		public void Modes_Modes_hide() {
			Log.Info("Sending event Modes Modes_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide")));
		}
		/// <summary>
		/// marshal true routes through ContextMarshaller.Marshal; false calls the state machine
		/// directly from the caller and skips logging.
		/// </summary>
		public void Modes_Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes Modes_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide"));
			}
		}
		/// <summary>
		/// Same pattern, with "Modes_show".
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
		/// These pairs address _prizeController's state machine, which is separate from _modes',
		/// and differ only in the event string: "prizeController_one", "_two" or "_three".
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
		/// Virtual so a subclass can change the forwarding; the null check means no subscriber, no
		/// call.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if (buyBtnClicked != null) {
				buyBtnClicked();
			}
		}
		/// <summary>
		/// Unsubscribes before base disposal; the null check handles a _buyBtn left unset because
		/// InitializeComponent threw earlier.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			base.Dispose(disposing);
		}
	}
}
