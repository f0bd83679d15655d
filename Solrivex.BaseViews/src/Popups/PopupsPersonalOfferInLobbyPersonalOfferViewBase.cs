/*
 * Wraps a loaded scene subtree as an in-lobby offer view. The constructor adopts the root, finds
 * the Modes node under it and then five text and button nodes under Modes, throwing
 * ViewVerificationException on the first one missing. A BuyCoinsBtn click passes through
 * OnBuyCoinsBtnClicked to the public BuyCoinsBtnClicked event. Modes_show and Modes_hide send
 * string events to the Modes StateMachine, and Dispose unhooks the click handler.
 */
using System;
using Pulse;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPersonalOfferInLobbyPersonalOfferViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// The text nodes and the buy button are searched for under _modes, not _root, so they must
        /// sit inside the Modes subtree.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _priceTxt;
        protected ButtonNode _buyCoinsBtn;
        protected BitmapTextNode _oldPriceText;

        public event Action BuyCoinsBtnClicked;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public BitmapTextNode LoyaltyPointsText
        {
            get { return _loyaltyPointsText; }
        }

        public BitmapTextNode CoinsText
        {
            get { return _coinsText; }
        }

        public BitmapTextNode PriceTxt
        {
            get { return _priceTxt; }
        }

        public ButtonNode BuyCoinsBtn
        {
            get { return _buyCoinsBtn; }
        }

        public BitmapTextNode OldPriceText
        {
            get { return _oldPriceText; }
        }

        public PopupsPersonalOfferInLobbyPersonalOfferViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups follow AddChild, so a failed lookup throws with root already attached.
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
        /// Modes must be found first because the other five searches start from it; the Clicked
        /// handler is attached only after all six succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _coinsText = _modes.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _priceTxt = _modes.BfSearch<BitmapTextNode>("PriceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            _buyCoinsBtn = _modes.BfSearch<ButtonNode>("BuyCoinsBtn");
            if (_buyCoinsBtn == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn");
            _oldPriceText = _modes.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null) throw new ViewVerificationException("Can not find field _oldPriceText");

            _buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
        }

        /// <summary>
        /// Sent through ContextMarshaller.MarshalAsync; the Sync form below sends on the calling
        /// thread without logging when marshal is false.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// An override that skips base suppresses BuyCoinsBtnClicked.
        /// </summary>
        protected virtual void OnBuyCoinsBtnClicked()
        {
            Log.Info("BuyCoinsBtnClicked");

            if (BuyCoinsBtnClicked != null)
            {
                BuyCoinsBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// The null check covers a view whose button was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_buyCoinsBtn != null) _buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;

            base.Dispose(disposing);
        }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferInLobbyPersonalOfferViewBase");


    }
}
