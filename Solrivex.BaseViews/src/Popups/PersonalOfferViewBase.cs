/*
 * Wraps a loaded personal offer scene in a Node, looks up seven named text and button nodes by
 * searching from the root, and passes buy and close clicks on as public events. The constructor
 * copies the root's bounds, adds the root as a child, then runs the lookups; the first missing
 * name throws ViewVerificationException. The protected fields keep the found nodes for subclasses,
 * and Dispose detaches the two click handlers it attached.
 */
using System;

using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;


namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// Full personal offer screen; compared to the inbox view it also requires OldPriceText and
    /// exposes buy as a public event.
    /// </summary>
    public class PersonalOfferViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferViewBase");
        #region Constructors

        public PersonalOfferViewBase(Node root)
            : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor");

            // Taken from the root before it becomes a child, so this wrapper has the same bounds
            // as the scene it hosts.
            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);

            // If a lookup throws here, the root has already been added as a child of this partly
            // built node.
            InitializeComponent(root);
        }

        #endregion

        #region Event handling methods

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Searches start from this node rather than from the wrapper, so names are matched inside
        /// the hosted scene only.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _timerText;
        protected BitmapTextNode _priceText;
        protected ButtonNode _buyCoinsBtn;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _oldPriceText;

        /// <summary>
        /// Raised only through OnBuyCoinsBtnClicked, which the buy button's Clicked handler calls.
        /// </summary>
        public event Action BuyCoinsBtnClicked;

        public event Action CloseBtnClicked;

        #endregion

        #region Protected methods

        /// <summary>
        /// All seven elements are searched from the root; missing any one throws before the click
        /// handlers are attached.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            }

            _timerText = _root.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null) {
                throw new ViewVerificationException("Can not find field _timerText");
            }

            _priceText = _root.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) {
                throw new ViewVerificationException("Can not find field _priceText");
            }

            _buyCoinsBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn");
            if (_buyCoinsBtn == null) {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn");
            }

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) {
                throw new ViewVerificationException("Can not find field _coinsText");
            }

            _oldPriceText = _root.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null) {
                throw new ViewVerificationException("Can not find field _oldPriceText");
            }

            _buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Virtual hook; subscribers fire only if an override calls the base method.
        /// </summary>
        protected virtual void OnBuyCoinsBtnClicked() {
             Log.Info("BuyCoinsBtnClicked");


             // With no subscribers the click is only logged and nothing else happens.
             if (BuyCoinsBtnClicked != null) {
                 BuyCoinsBtnClicked();
             }
        }

        /// <summary>
        /// Virtual in the same way as the buy hook; an override that skips the base call stops
        /// CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
             Log.Info("CloseBtnClicked");

             if (CloseBtnClicked != null) {
                 CloseBtnClicked();
             }
        }

        /// <summary>
        /// Each button is detached separately because a failed constructor may have set only some
        /// of them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

			if (_buyCoinsBtn != null) {
             	_buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
            }

			if (_closeBtn != null) {
             	_closeBtn.Clicked -= OnCloseBtnClicked;
            }

            // The handlers are removed before base disposal runs.
            base.Dispose(disposing);
        }

        #endregion
    }
}
