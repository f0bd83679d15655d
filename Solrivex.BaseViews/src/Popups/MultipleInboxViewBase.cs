/*
 * Wraps a loaded scene root in a node, looks up its CloseBtn and a Modes node, then finds under
 * Modes four numbered sets of price, loyalty points and coins texts and buy buttons, plus a timer
 * text. Any null lookup throws ViewVerificationException from the constructor. Only the root and
 * Modes are public; the other nodes are protected fields for subclasses. CloseBtn clicks reach the
 * public CloseBtnClicked event, and each buy button reaches a virtual handler that calls a
 * matching private Action field when set. CloseBtn_hide sends "hide" to the close button's state
 * machine, and Dispose detaches all five click handlers.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    public class MultipleInboxViewBase : Node
    {
        /// <summary>
        /// Static logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MultipleInboxViewBase");
        /// <summary>
        /// Scene Root node
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Returns the same root that the constructor attached as a child and searched for every
        /// node.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Close btn node
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Event arisen when CloseBtn button clicked
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Modes node
        /// </summary>
        protected Node _modes;
        public Node Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// These text fields are found by searching Modes, not the whole root, so each named node
        /// must lie under Modes.
        /// </summary>
        protected BitmapTextNode _priceText_4;
        protected BitmapTextNode _loyaltyPointsText_4;
        protected BitmapTextNode _priceText_3;
        protected BitmapTextNode _timerText;
        protected BitmapTextNode _loyaltyPointsText_3;
        protected BitmapTextNode _priceText_2;
        protected BitmapTextNode _coinsText_4;
        protected BitmapTextNode _loyaltyPointsText_2;
        protected BitmapTextNode _priceText_1;
        protected BitmapTextNode _coinsText_3;
        protected BitmapTextNode _loyaltyPointsText_1;
        protected BitmapTextNode _coinsText_2;
        protected ButtonNode _buyCoinsBtn_4;
        /// <summary>
        /// Event arisen when BuyCoinsBtn_4 button clicked
        /// </summary>
        private Action BuyCoinsBtn_4Clicked;
        protected BitmapTextNode _coinsText_1;
        protected ButtonNode _buyCoinsBtn_3;
        /// <summary>
        /// Event arisen when BuyCoinsBtn_3 button clicked
        /// </summary>
        private Action BuyCoinsBtn_3Clicked;
        protected ButtonNode _buyCoinsBtn_2;
        /// <summary>
        /// Event arisen when BuyCoinsBtn_2 button clicked
        /// </summary>
        private Action BuyCoinsBtn_2Clicked;
        protected ButtonNode _buyCoinsBtn_1;
        /// <summary>
        /// Event arisen when BuyCoinsBtn_1 button clicked
        /// </summary>
        private Action BuyCoinsBtn_1Clicked;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root node</param>
        public MultipleInboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // The lookups throw on the first missing node, so a returned instance has every field
            // set and all five buttons subscribed.
            this.InitializeComponent(root);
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
        /// Initializes nodes
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (this._closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            this._modes = _root.BfSearch<Node>("Modes");
            if (this._modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            this._priceText_4 = _modes.BfSearch<BitmapTextNode>("PriceText_4");
            if (this._priceText_4 == null)
                throw new ViewVerificationException("Can not find field _priceText_4");
            this._loyaltyPointsText_4 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_4");
            if (this._loyaltyPointsText_4 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_4");
            this._priceText_3 = _modes.BfSearch<BitmapTextNode>("PriceText_3");
            if (this._priceText_3 == null)
                throw new ViewVerificationException("Can not find field _priceText_3");
            this._timerText = _modes.BfSearch<BitmapTextNode>("TimerText");
            if (this._timerText == null)
                throw new ViewVerificationException("Can not find field _timerText");
            this._loyaltyPointsText_3 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_3");
            if (this._loyaltyPointsText_3 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_3");
            this._priceText_2 = _modes.BfSearch<BitmapTextNode>("PriceText_2");
            if (this._priceText_2 == null)
                throw new ViewVerificationException("Can not find field _priceText_2");
            this._coinsText_4 = _modes.BfSearch<BitmapTextNode>("CoinsText_4");
            if (this._coinsText_4 == null)
                throw new ViewVerificationException("Can not find field _coinsText_4");
            this._loyaltyPointsText_2 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_2");
            if (this._loyaltyPointsText_2 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_2");
            this._priceText_1 = _modes.BfSearch<BitmapTextNode>("PriceText_1");
            if (this._priceText_1 == null)
                throw new ViewVerificationException("Can not find field _priceText_1");
            this._coinsText_3 = _modes.BfSearch<BitmapTextNode>("CoinsText_3");
            if (this._coinsText_3 == null)
                throw new ViewVerificationException("Can not find field _coinsText_3");
            this._loyaltyPointsText_1 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_1");
            if (this._loyaltyPointsText_1 == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_1");
            this._coinsText_2 = _modes.BfSearch<BitmapTextNode>("CoinsText_2");
            if (this._coinsText_2 == null)
                throw new ViewVerificationException("Can not find field _coinsText_2");
            this._buyCoinsBtn_4 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_4");
            if (this._buyCoinsBtn_4 == null)
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_4");
            this._coinsText_1 = _modes.BfSearch<BitmapTextNode>("CoinsText_1");
            if (this._coinsText_1 == null)
                throw new ViewVerificationException("Can not find field _coinsText_1");
            this._buyCoinsBtn_3 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_3");
            if (this._buyCoinsBtn_3 == null)
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_3");
            this._buyCoinsBtn_2 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_2");
            if (this._buyCoinsBtn_2 == null)
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_2");
            this._buyCoinsBtn_1 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_1");
            if (this._buyCoinsBtn_1 == null)
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_1");
            /// Subscribe events
            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyCoinsBtn_4.Clicked += OnBuyCoinsBtn_4Clicked;
            _buyCoinsBtn_3.Clicked += OnBuyCoinsBtn_3Clicked;
            _buyCoinsBtn_2.Clicked += OnBuyCoinsBtn_2Clicked;
            _buyCoinsBtn_1.Clicked += OnBuyCoinsBtn_1Clicked;
        }

        /// <summary>
        /// Throws event "hide" in  scene
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event " + "CloseBtn hide");
            // Unlike the sync variant in the compensation view, this has no inline path: the send
            // always goes through MarshalAsync for this.Game, and the log line is written before
            // the send is handed over.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Handler for "CloseBtnClicked" event
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            //Handling events thrown on GameComponent
            if (CloseBtnClicked != null)
            {
                // The event is raised only when a subscriber exists; with none, the click is only
                // logged.
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Handler for "BuyCoinsBtn_4Clicked" event
        /// </summary>
        protected virtual void OnBuyCoinsBtn_4Clicked()
        {
            Log.Info("BuyCoinsBtn_4Clicked");
            //Handling events thrown on GameComponent
            if (BuyCoinsBtn_4Clicked != null)
            {
                // The field is called only if it has been assigned; otherwise the click just ends
                // at the log.
                BuyCoinsBtn_4Clicked();
            }
        }

        /// <summary>
        /// Handler for "BuyCoinsBtn_3Clicked" event
        /// </summary>
        protected virtual void OnBuyCoinsBtn_3Clicked()
        {
            Log.Info("BuyCoinsBtn_3Clicked");
            //Handling events thrown on GameComponent
            if (BuyCoinsBtn_3Clicked != null)
            {
                // This uses the same null check as the other buy buttons.
                BuyCoinsBtn_3Clicked();
            }
        }

        /// <summary>
        /// Handler for "BuyCoinsBtn_2Clicked" event
        /// </summary>
        protected virtual void OnBuyCoinsBtn_2Clicked()
        {
            Log.Info("BuyCoinsBtn_2Clicked");
            //Handling events thrown on GameComponent
            if (BuyCoinsBtn_2Clicked != null)
            {
                BuyCoinsBtn_2Clicked();
            }
        }

        /// <summary>
        /// Handler for "BuyCoinsBtn_1Clicked" event
        /// </summary>
        protected virtual void OnBuyCoinsBtn_1Clicked()
        {
            Log.Info("BuyCoinsBtn_1Clicked");
            //Handling events thrown on GameComponent
            if (BuyCoinsBtn_1Clicked != null)
            {
                BuyCoinsBtn_1Clicked();
            }
        }

        /// <summary>
        /// Unsubscribes button events and disposes the node
        /// </summary>
        /// <param name="disposing">To free managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each button is checked for null before detaching, so disposal goes on even if a
            // field was never assigned.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_buyCoinsBtn_4 != null)
            {
                _buyCoinsBtn_4.Clicked -= OnBuyCoinsBtn_4Clicked;
            }
            if (_buyCoinsBtn_3 != null)
            {
                _buyCoinsBtn_3.Clicked -= OnBuyCoinsBtn_3Clicked;
            }
            if (_buyCoinsBtn_2 != null)
            {
                _buyCoinsBtn_2.Clicked -= OnBuyCoinsBtn_2Clicked;
            }
            if (_buyCoinsBtn_1 != null)
            {
                _buyCoinsBtn_1.Clicked -= OnBuyCoinsBtn_1Clicked;
            }
            // Base disposal runs last, after all five handlers are removed from their buttons.
            base.Dispose(disposing);
        }
    }
}
