/*
 * Wraps the scene tree of a single popup that has close and buy buttons. The constructor resolves
 * the tree's named child nodes once and exposes them as read-only properties. Button clicks are
 * forwarded as the closeBtnClicked and buyBtnClicked events, and Dispose detaches those handlers.
 * Every other public method sends one fixed string event to one resolved node's StateMachine, in
 * two forms: a plain method that logs and goes through ContextMarshaller.MarshalAsync, and a _Sync
 * method that uses ContextMarshaller.Marshal or, with marshal false, sends directly.
 */
using MetroLog;
using Solrivex.Common.View;
using System;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingPopupssinglePOPopupViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPopupssinglePOPopupViewBase");
        
        /// <summary>
        /// _root is the tree passed to the constructor. Every other field is found inside it by
        /// InitializeComponent, and nothing else in this class assigns them.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyBtn;
        protected BitmapTextNode _priceTxt;
        protected BitmapTextNode _loyaltyTxt;
        protected Node _poBadgeStates;
        protected BitmapTextNode _poSaleText;
        protected Node _poStates;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _amount;
        protected Node _hook_type;
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode CloseBtn => _closeBtn;
        public ButtonNode BuyBtn => _buyBtn;
        public BitmapTextNode PriceTxt => _priceTxt;
        public BitmapTextNode LoyaltyTxt => _loyaltyTxt;
        public Node PoBadgeStates => _poBadgeStates;
        public BitmapTextNode PoSaleText => _poSaleText;
        public Node PoStates => _poStates;
        public BitmapTextNode CoinsText => _coinsText;
        public BitmapTextNode Amount => _amount;
        public Node Hook_type => _hook_type;
        /// <summary>
        /// Raised only from the button click handlers below. Each is null when nobody has
        /// subscribed, and the raisers check for that before invoking.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action buyBtnClicked;
        /// <summary>
        /// Copies root's bounding rectangle so this wrapper covers the same area, attaches root as
        /// its child, and then resolves the named nodes. A missing node throws
        /// ViewVerificationException from the constructor after root has already been added as a
        /// child.
        /// </summary>
        public FishingPopupssinglePOPopupViewBase(Node root)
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
        /// Lookups run in dependency order: priceTxt is searched under buyBtn, poSaleText under
        /// poBadgeStates, and coinsText, amount and hook_type under poStates, so each parent must
        /// be found first. The first missing node throws with the field's name. Click handlers are
        /// attached only after every lookup has succeeded, so a view that failed partway has no
        /// subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            _loyaltyTxt = _modes.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _poBadgeStates = _modes.BfSearch<Node>("poBadgeStates");
            if (_poBadgeStates == null) throw new ViewVerificationException("Can not find field _poBadgeStates");
            _poSaleText = _poBadgeStates.BfSearch<BitmapTextNode>("poSaleText");
            if (_poSaleText == null) throw new ViewVerificationException("Can not find field _poSaleText");
            _poStates = _modes.BfSearch<Node>("poStates");
            if (_poStates == null) throw new ViewVerificationException("Can not find field _poStates");
            _coinsText = _poStates.BfSearch<BitmapTextNode>("coinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _amount = _poStates.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _hook_type = _poStates.BfSearch<Node>("hook_type");
            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");

            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

		/// <summary>
		/// Logs, then hands the send of modes_hide to the Modes state machine to MarshalAsync
		/// together with Game. The lambda reads _modes only when it runs. Every method pair below
		/// follows this pattern and differs only in the target node and the event string.
		/// </summary>
		public void Modes_modes_hide()
		{
            Log.Info("Sending event Modes modes_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}

		/// <summary>
		/// With marshal true, this logs and passes the send to ContextMarshaller.Marshal. With
		/// marshal false, it sends straight from the calling thread and logs nothing.
		/// </summary>
		public void Modes_modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
			}
		}

		/// <summary>
		/// modes_show and modes_empty are the other two events sent to the Modes state machine.
		/// What each one does is defined by that state machine, not here.
		/// </summary>
		public void Modes_modes_show()
		{
            Log.Info("Sending event Modes modes_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}

		public void Modes_modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
			}
		}

		public void Modes_modes_empty()
		{
            Log.Info("Sending event Modes modes_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}

		public void Modes_modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
			}
		}

		/// <summary>
		/// closeBtn and buyBtn each take sound_play and sound_stop on their own state machines, so
		/// an event sent to one button does not reach the other.
		/// </summary>
		public void closeBtn_sound_play()
		{
            Log.Info("Sending event closeBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void closeBtn_sound_stop()
		{
            Log.Info("Sending event closeBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		public void buyBtn_sound_play()
		{
            Log.Info("Sending event buyBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void buyBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void buyBtn_sound_stop()
		{
            Log.Info("Sending event buyBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void buyBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		/// <summary>
		/// badge_show and badge_hide target poBadgeStates, the parent of poSaleText. Setting the
		/// text on PoSaleText and switching the badge state are therefore separate calls.
		/// </summary>
		public void poBadgeStates_badge_show()
		{
            Log.Info("Sending event poBadgeStates badge_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _poBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("badge_show")));
		}

		public void poBadgeStates_badge_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poBadgeStates badge_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _poBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("badge_show")));
			}
			else
			{
				_poBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("badge_show"));
			}
		}

		public void poBadgeStates_badge_hide()
		{
            Log.Info("Sending event poBadgeStates badge_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _poBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("badge_hide")));
		}

		public void poBadgeStates_badge_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poBadgeStates badge_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _poBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("badge_hide")));
			}
			else
			{
				_poBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("badge_hide"));
			}
		}

		/// <summary>
		/// po_itemWithCoins and po_item are the two poStates events. poStates is also the parent
		/// under which coinsText, amount and hook_type were found.
		/// </summary>
		public void poStates_po_itemWithCoins()
		{
            Log.Info("Sending event poStates po_itemWithCoins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _poStates.StateMachine.SendEvent(new ParamEvent<string>("po_itemWithCoins")));
		}

		public void poStates_po_itemWithCoins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poStates po_itemWithCoins");
                Pulse.ContextMarshaller.Marshal(Game, () => _poStates.StateMachine.SendEvent(new ParamEvent<string>("po_itemWithCoins")));
			}
			else
			{
				_poStates.StateMachine.SendEvent(new ParamEvent<string>("po_itemWithCoins"));
			}
		}

		public void poStates_po_item()
		{
            Log.Info("Sending event poStates po_item");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _poStates.StateMachine.SendEvent(new ParamEvent<string>("po_item")));
		}

		public void poStates_po_item_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event poStates po_item");
                Pulse.ContextMarshaller.Marshal(Game, () => _poStates.StateMachine.SendEvent(new ParamEvent<string>("po_item")));
			}
			else
			{
				_poStates.StateMachine.SendEvent(new ParamEvent<string>("po_item"));
			}
		}

		/// <summary>
		/// hook_type accepts four events, HOOK_1 to HOOK_4. Each method sends its exact string,
		/// which must match an event the hook_type state machine handles, and nothing here checks
		/// that match.
		/// </summary>
		public void hook_type_HOOK_4()
		{
            Log.Info("Sending event hook_type HOOK_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
			}
		}

		public void hook_type_HOOK_2()
		{
            Log.Info("Sending event hook_type HOOK_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
		}

		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
			}
		}

		public void hook_type_HOOK_3()
		{
            Log.Info("Sending event hook_type HOOK_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
		}

		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
			}
		}

		public void hook_type_HOOK_1()
		{
            Log.Info("Sending event hook_type HOOK_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
		}

		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
			}
		}

        /// <summary>
        /// Virtual so a subclass can react to the click. An override that does not call the base
        /// version no longer raises closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) { closeBtnClicked(); }
        }
        /// <summary>
        /// Works the same way for the buy button and buyBtnClicked.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null) { buyBtnClicked(); }
        }

        /// <summary>
        /// Detaches both click handlers before base disposal. The null checks cover fields that
        /// were never resolved.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            base.Dispose(disposing);
        }
    }
}
