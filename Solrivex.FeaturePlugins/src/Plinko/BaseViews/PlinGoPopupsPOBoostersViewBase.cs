/*
 * Wraps a loaded scene node as a popup view with a booster section. The constructor adds the given
 * root as a child, copies its bounds, then finds a fixed tree of named nodes and caches them in
 * protected fields that read-only properties expose. The lookups run root → "Modes" →
 * "boosterController" for the amount, text and holder nodes, and "Modes" → "buyBtn" → "priceTxt".
 * A missing node stops construction with ViewVerificationException. Public methods send fixed
 * string events to the state machines of Modes, boosterController, buyBtn and closeBtn, each in a
 * MarshalAsync form and a _Sync form, and button clicks are relayed to two events until Dispose
 * unhooks them.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
	/// <summary>
	/// Subclasses can override the two click handlers and read the protected node fields directly;
	/// this class assigns those fields only once, during construction.
	/// </summary>
	public class PlinGoPopupsPOBoostersViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by every instance; the class name is the logger name, not an
		/// instance name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsPOBoostersViewBase");
		#region Fields
		protected Pulse.Scene.Node _root = null;
		protected Pulse.Scene.Node _modes = null;
		/// <summary>
		/// Every lookup for the amount, drops, prize and holder nodes is scoped to this node, so
		/// those names must sit in its subtree, not merely somewhere under Modes.
		/// </summary>
		protected Pulse.Scene.Node _boosterController = null;
		protected Pulse.Scene.BitmapTextNode _amount_1 = null;
		/// <summary>
		/// "amount" and "amount_1" are two separate exact-name lookups, and both nodes must exist
		/// for construction to succeed.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _amount = null;
		protected Pulse.Scene.BitmapTextNode _dropsTxt = null;
		protected Pulse.Scene.BitmapTextNode _prizeTxt = null;
		protected Pulse.Scene.Node _boosterHolder_1 = null;
		protected Pulse.Scene.Node _boosterHolder = null;
		protected Pulse.Scene.BitmapTextNode _loyaltyTxt = null;
		protected Pulse.Scene.ButtonNode _buyBtn = null;
		/// <summary>
		/// This node is searched inside _buyBtn rather than under Modes, so the price text has to
		/// live in the buy button's subtree.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _priceTxt = null;
		protected Pulse.Scene.ButtonNode _closeBtn = null;
		#endregion
		#region Properties
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		public Pulse.Scene.Node Modes
		{
			get
			{
				return _modes;
			}
		}
		public Pulse.Scene.Node BoosterController
		{
			get
			{
				return _boosterController;
			}
		}
		public Pulse.Scene.BitmapTextNode Amount_1
		{
			get
			{
				return _amount_1;
			}
		}
		public Pulse.Scene.BitmapTextNode Amount
		{
			get
			{
				return _amount;
			}
		}
		public Pulse.Scene.BitmapTextNode DropsTxt
		{
			get
			{
				return _dropsTxt;
			}
		}
		public Pulse.Scene.BitmapTextNode PrizeTxt
		{
			get
			{
				return _prizeTxt;
			}
		}
		public Pulse.Scene.Node BoosterHolder_1
		{
			get
			{
				return _boosterHolder_1;
			}
		}
		public Pulse.Scene.Node BoosterHolder
		{
			get
			{
				return _boosterHolder;
			}
		}
		public Pulse.Scene.BitmapTextNode LoyaltyTxt
		{
			get
			{
				return _loyaltyTxt;
			}
		}
		public Pulse.Scene.ButtonNode BuyBtn
		{
			get
			{
				return _buyBtn;
			}
		}
		public Pulse.Scene.BitmapTextNode PriceTxt
		{
			get
			{
				return _priceTxt;
			}
		}
		public Pulse.Scene.ButtonNode CloseBtn
		{
			get
			{
				return _closeBtn;
			}
		}
		#endregion
		#region Events
		/// <summary>
		/// Raised only from OnbuyBtnClicked; with no subscribers, a buy click is only logged.
		/// </summary>
		public event Action buyBtnClicked;
		public event Action closeBtnClicked;
		#endregion
		#region Constructors
		public PlinGoPopupsPOBoostersViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The bounds are taken from root before it is attached, so this wrapper reports the
			// same rectangle as the scene it wraps.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// This runs after AddChild, so if a lookup throws, root is already a child of the
			// half-built node.
			InitializeComponent(root);
		}
		#endregion
		#region Methods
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
		/// Each lookup searches inside a node found earlier, so the order matters: Modes before
		/// boosterController, boosterController before its six children, and buyBtn before
		/// priceTxt. Click handlers are attached only after every lookup succeeds. For example, if
		/// "priceTxt" is missing, _buyBtn is already cached, but the throw comes before
		/// _buyBtn.Clicked is hooked, so neither button has a handler.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_boosterController = _modes.BfSearch<Pulse.Scene.Node>("boosterController");
			if (_boosterController == null)
				throw new ViewVerificationException("Can not find field _boosterController");
			_amount_1 = _boosterController.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
			if (_amount_1 == null)
				throw new ViewVerificationException("Can not find field _amount_1");
			_amount = _boosterController.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_amount == null)
				throw new ViewVerificationException("Can not find field _amount");
			_dropsTxt = _boosterController.BfSearch<Pulse.Scene.BitmapTextNode>("dropsTxt");
			if (_dropsTxt == null)
				throw new ViewVerificationException("Can not find field _dropsTxt");
			_prizeTxt = _boosterController.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if (_prizeTxt == null)
				throw new ViewVerificationException("Can not find field _prizeTxt");
			_boosterHolder_1 = _boosterController.BfSearch<Pulse.Scene.Node>("boosterHolder_1");
			if (_boosterHolder_1 == null)
				throw new ViewVerificationException("Can not find field _boosterHolder_1");
			_boosterHolder = _boosterController.BfSearch<Pulse.Scene.Node>("boosterHolder");
			if (_boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boosterHolder");
			_loyaltyTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
			if (_loyaltyTxt == null)
				throw new ViewVerificationException("Can not find field _loyaltyTxt");
			_buyBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
			if (_buyBtn == null)
				throw new ViewVerificationException("Can not find field _buyBtn");
			_priceTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
			if (_priceTxt == null)
				throw new ViewVerificationException("Can not find field _priceTxt");
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_buyBtn.Clicked += OnbuyBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}
		/// <summary>
		/// The SendEvent call runs inside the lambda handed to ContextMarshaller.MarshalAsync with
		/// this.Game, not inline, and nothing is returned to the caller. The other non-Sync senders
		/// below follow the same pattern.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
		}
		/// <summary>
		/// When marshal is true, the send goes through ContextMarshaller.Marshal. When it is false,
		/// SendEvent runs directly in the caller's context and nothing is logged. Every _Sync
		/// method below works the same way.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
				);
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
			);
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
				);
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// This method sends "boosterController_two_booster" to boosterController's state machine.
		/// The no_booster and booster methods below differ only in the event string they send.
		/// </summary>
		public void boosterController_boosterController_two_booster()
		{
			Log.Info("Sending event boosterController boosterController_two_booster");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"))
			);
		}
		public void boosterController_boosterController_two_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterController boosterController_two_booster");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"))
				);
			}
			else
			{
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"));
			}
		}
		public void boosterController_boosterController_no_booster()
		{
			Log.Info("Sending event boosterController boosterController_no_booster");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"))
			);
		}
		public void boosterController_boosterController_no_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterController boosterController_no_booster");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"))
				);
			}
			else
			{
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"));
			}
		}
		public void boosterController_boosterController_booster()
		{
			Log.Info("Sending event boosterController boosterController_booster");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"))
			);
		}
		public void boosterController_boosterController_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boosterController boosterController_booster");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"))
				);
			}
			else
			{
				_boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"));
			}
		}
		/// <summary>
		/// The same "sound_play" and "sound_stop" strings are sent to both buttons; which sound is
		/// affected depends only on whose StateMachine receives the event.
		/// </summary>
		public void buyBtn_sound_play()
		{
			Log.Info("Sending event buyBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
			);
		}
		public void buyBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn sound_play");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
				);
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void buyBtn_sound_stop()
		{
			Log.Info("Sending event buyBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
			);
		}
		public void buyBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
				);
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
			);
		}
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))
				);
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () =>
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
			);
		}
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				Pulse.ContextMarshaller.Marshal(this.Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))
				);
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		/// <summary>
		/// This method is virtual, so a subclass can intercept the buy click. An override that does
		/// not call base leaves buyBtnClicked unraised.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		/// <summary>
		/// The handlers are removed before base.Dispose runs. The null checks keep this from
		/// throwing if a button field was never assigned. After disposal, clicks no longer reach
		/// buyBtnClicked or closeBtnClicked.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_buyBtn != null)
				_buyBtn.Clicked -= OnbuyBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}

		#endregion

	}
}
