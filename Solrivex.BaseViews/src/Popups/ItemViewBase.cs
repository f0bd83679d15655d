/*
 * Wraps a loaded scene node as a coin-purchase item view. It resolves the loyalty points, timer,
 * coins, price and old price texts and the buy button by name under the root. It then forwards the
 * button's clicks as the BuyCoinsBtnClicked event.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{   
    public class ItemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ItemViewBase");
        #region Instance Fields
        protected Node _root;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _timerText;
        protected ButtonNode _buyCoinsBtn;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _priceText;
        protected BitmapTextNode _oldPriceText;
        #endregion
        #region Events
        public event Action BuyCoinsBtnClicked;
        #endregion
        #region Construction
        /// <summary>
        /// root must not be null, since its Game and ContentManager feed the base call. Its
        /// BoundingRect is copied before it is added as a child and searched.
        /// </summary>
        public ItemViewBase(Node root) 
            : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #region Initialize / Deinitialize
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
        #endregion
        #region Initialize Component
        /// <summary>
        /// The lookups run in order and the first missing node throws ViewVerificationException.
        /// The click handler is attached only once every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            
            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            }
            
            _timerText = _root.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null) {
                throw new ViewVerificationException("Can not find field _timerText");
            }
            
            _buyCoinsBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn");
            if (_buyCoinsBtn == null) {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn");
            }
            
            _coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) {
                throw new ViewVerificationException("Can not find field _coinsText");
            }
            
            _priceText = _root.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) {
                throw new ViewVerificationException("Can not find field _priceText");
            }
            
            _oldPriceText = _root.BfSearch<BitmapTextNode>("OldPriceText");
            if (_oldPriceText == null) {
                throw new ViewVerificationException("Can not find field _oldPriceText");
            }
            
            _buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
        }
        #endregion
        #endregion

        #region Event Notification Methods
        /// <summary>
        /// Virtual so a subclass can override it. With no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OnBuyCoinsBtnClicked() {
            Log.Info("BuyCoinsBtnClicked");
            if (BuyCoinsBtnClicked != null) {
                BuyCoinsBtnClicked();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The null check handles a view whose lookup of BuyCoinsBtn failed. The handler is removed
        /// before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_buyCoinsBtn != null) { _buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked; }
            base.Dispose(disposing);
        }
        #endregion
    }
    
}
