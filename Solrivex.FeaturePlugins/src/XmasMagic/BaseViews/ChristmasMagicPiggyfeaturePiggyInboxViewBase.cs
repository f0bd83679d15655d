/*
 * Wraps a prebuilt scene subtree as a view: the constructor adopts the given root as a child and
 * looks up named descendants with BfSearch, and construction throws ViewVerificationException if
 * any lookup returns null. Some lookups start from a node found earlier instead of the root, so
 * the order of lookups matters. Each public event method sends one fixed string event to one
 * node's state machine, either through ContextMarshaller (MarshalAsync or Marshal with Game) or
 * directly on the current thread. Clicks on the close and buy buttons are relayed to public C#
 * events, and Dispose detaches those two handlers.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicPiggyfeaturePiggyInboxViewBase : Node
    {
        /// <summary>
        /// Logger keyed by the class name; lifecycle steps are logged at Trace, and every
        /// marshalled event send and relayed click is logged at Info.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPiggyfeaturePiggyInboxViewBase");



		/// <summary>
		/// Subtree passed to the constructor, from which every other field is found; once the
		/// constructor returns, every node field here is non-null, because InitializeComponent
		/// throws on the first missing node.
		/// </summary>
		protected Node _root;

        public Node SceneRoot => _root;

        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// Raised by OnCloseBtnClicked each time the close button's Clicked fires; handlers run on
        /// whatever context raises Clicked, with no marshalling here.
        /// </summary>
        public event System.Action CloseBtnClicked;


		protected BitmapTextNode _loyaltyPointsText;
        public BitmapTextNode LoyaltyPointsText => _loyaltyPointsText;


		protected ButtonNode _buyBtn;
        public ButtonNode BuyBtn => _buyBtn;

        /// <summary>
        /// Raised by OnbuyBtnClicked when the node named "buyBtn" fires Clicked; the lowercase name
        /// matches that node name and is kept as is.
        /// </summary>
        public event System.Action buyBtnClicked;


		/// <summary>
		/// Looked up from _buyBtn rather than from the root, so it can only be found after _buyBtn
		/// has been found; _oldPriceText is in turn looked up from this node.
		/// </summary>
		protected Node _saleBadgeStates;
        public Node SaleBadgeStates => _saleBadgeStates;


		protected BitmapTextNode _oldPriceText;
        public BitmapTextNode OldPriceText => _oldPriceText;


		/// <summary>
		/// Also looked up from _buyBtn, not from _saleBadgeStates, so it does not depend on the
		/// sale badge lookup.
		/// </summary>
		protected BitmapTextNode _priceText;
        public BitmapTextNode PriceText => _priceText;


		protected Node _gifts;
        public Node Gifts => _gifts;


		/// <summary>
		/// Looked up from _gifts, as are _itemHolder_0 and _multiplierFlagStates_0.
		/// </summary>
		protected BitmapTextNode _amount_0;
        public BitmapTextNode Amount_0 => _amount_0;


		protected Node _itemHolder_0;
        public Node ItemHolder_0 => _itemHolder_0;


		protected Node _multiplierFlagStates_0;
        public Node MultiplierFlagStates_0 => _multiplierFlagStates_0;


		/// <summary>
		/// Both multiplier flag texts have the same node name "multiplierFlagText"; this one is
		/// told apart from the logo one only because the search starts at _multiplierFlagStates_0.
		/// </summary>
		protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        public BitmapTextNode MultiplierFlagStates_0multiplierFlagText => _multiplierFlagStates_0multiplierFlagText;


		protected Node _logoTextStates;
        public Node LogoTextStates => _logoTextStates;


		protected Node _multiplierFlagStatesLogo;
        public Node MultiplierFlagStatesLogo => _multiplierFlagStatesLogo;


		/// <summary>
		/// Same node name as the gift flag text, but searched from _multiplierFlagStatesLogo, which
		/// is itself searched from _logoTextStates.
		/// </summary>
		protected BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
        public BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText => _multiplierFlagStatesLogomultiplierFlagText;


		protected Node _maxedOutStates;
        public Node MaxedOutStates => _maxedOutStates;



		/// <summary>
		/// Takes Game and ContentManager from root and copies root's BoundingRect, so the wrapper
		/// covers the same area as the subtree it holds. The root is added as a child before the
		/// lookups run, so if a lookup throws, the exception leaves the constructor after AddChild
		/// has already happened.
		/// </summary>
		public ChristmasMagicPiggyfeaturePiggyInboxViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			
			AddChild(root);

            InitializeComponent(root);
		}

        /// <summary>
        /// Adds only Trace logging around the base behaviour; OnDeinitialize below does the same.
        /// </summary>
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
        /// Each scoped lookup uses a field assigned by an earlier step, for example
        /// _saleBadgeStates before _oldPriceText, and _multiplierFlagStates_0 before its flag text.
        /// Moving a step ahead of its parent's lookup would call BfSearch on a null field. The
        /// Clicked handlers are attached only after every lookup has succeeded, so a failed
        /// construction never subscribes to the buttons.
        /// </summary>
        void InitializeComponent(Node root)
        {


            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");

            _buyBtn = _root.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");

            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");
            if (_saleBadgeStates == null)
                throw new ViewVerificationException("Can not find field _saleBadgeStates");

            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null)
                throw new ViewVerificationException("Can not find field _oldPriceText");

            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)
                throw new ViewVerificationException("Can not find field _priceText");

            _gifts = _root.BfSearch<Node>("gifts");
            if (_gifts == null)
                throw new ViewVerificationException("Can not find field _gifts");

            _amount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");
            if (_amount_0 == null)
                throw new ViewVerificationException("Can not find field _amount_0");

            _itemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");
            if (_itemHolder_0 == null)
                throw new ViewVerificationException("Can not find field _itemHolder_0");

            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");
            if (_multiplierFlagStates_0 == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");

            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStates_0multiplierFlagText == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");

            _logoTextStates = _root.BfSearch<Node>("logoTextStates");
            if (_logoTextStates == null)
                throw new ViewVerificationException("Can not find field _logoTextStates");

            _multiplierFlagStatesLogo = _logoTextStates.BfSearch<Node>("multiplierFlagStatesLogo");
            if (_multiplierFlagStatesLogo == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogo");

            _multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<BitmapTextNode>("multiplierFlagText");
            if (_multiplierFlagStatesLogomultiplierFlagText == null)
                throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");

            _maxedOutStates = _root.BfSearch<Node>("maxedOutStates");
            if (_maxedOutStates == null)
                throw new ViewVerificationException("Can not find field _maxedOutStates");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

		/// <summary>
		/// Sends "hide" to the close button's state machine through ContextMarshaller.MarshalAsync
		/// with Game. The lambda reads _closeBtn when it runs, not when the call is made. The other
		/// parameterless event methods below follow this same pattern for their own node and event
		/// name.
		/// </summary>
		public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false, the event is sent directly on the calling thread
        /// and nothing is logged. Every _Sync method below branches the same way.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button's state machine; the _Sync pair below differs only in the
        /// marshalling choice.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The close button also accepts "click_sound_play" and "click_sound_default"; each has its
        /// own async and _Sync method, and none of them changes other nodes.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Targets _saleBadgeStates, the node found inside the buy button; "sale_show" and
        /// "sale_hide" are the two events exposed for it.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_show");
                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event saleBadgeStates sale_hide");
                ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide")));
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

        /// <summary>
        /// Sends "gifts_1" to the gifts container's own state machine, not to any of the child
        /// nodes found under it.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
        }

        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_1");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }

        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
            ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
        }

        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gifts gifts_default");
                ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default")));
            }
            else
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            }
        }

        /// <summary>
        /// "flag_show" and "flag_hide" are also sent by the multiplierFlagStatesLogo methods, but
        /// each method only reaches its own node, so the gift flag and the logo flag change
        /// independently.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// Switches logoTextStates with "text_sale" or "text_regular"; the logo multiplier flag has
        /// separate methods below and is not touched here.
        /// </summary>
        public void logoTextStates_text_sale()
        {
            Log.Info("Sending event logoTextStates text_sale");
            ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
        }

        public void logoTextStates_text_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_sale");
                ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale"));
            }
        }

        public void logoTextStates_text_regular()
        {
            Log.Info("Sending event logoTextStates text_regular");
            ContextMarshaller.MarshalAsync(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
        }

        public void logoTextStates_text_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event logoTextStates text_regular");
                ContextMarshaller.Marshal(Game, () => _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
            }
            else
            {
                _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
            }
        }

        /// <summary>
        /// Targets the flag nested in logoTextStates; it shares event names with the gift flag but
        /// uses its own state machine.
        /// </summary>
        public void multiplierFlagStatesLogo_flag_show()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_show");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
        }

        public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_show");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

        public void multiplierFlagStatesLogo_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
            ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
        }

        public void multiplierFlagStatesLogo_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierFlagStatesLogo flag_hide");
                ContextMarshaller.Marshal(Game, () => _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide")));
            }
            else
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

        /// <summary>
        /// "maxedOut_show" and "maxedOut_hide" go to the root-level maxedOutStates node; its _Sync
        /// variants follow the same marshal switch as the others.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
        }

        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide")));
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }



        /// <summary>
        /// Virtual, so a subclass can react to the click; an override that does not call base stops
        /// CloseBtnClicked from being raised. The null check skips the call when nothing is
        /// subscribed.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null) CloseBtnClicked();
        }

        /// <summary>
        /// Same relay as the close button, for buyBtn and buyBtnClicked, with the same effect if an
        /// override leaves out the base call.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if(buyBtnClicked != null) buyBtnClicked();
        }


		/// <summary>
		/// Detaches the two Clicked handlers before the base Dispose runs, so the buttons no longer
		/// call back into this view; the null checks let this run even if the fields were never
		/// assigned. Subscribers to CloseBtnClicked and buyBtnClicked are not cleared here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			base.Dispose(disposing);
		}
	}
}
