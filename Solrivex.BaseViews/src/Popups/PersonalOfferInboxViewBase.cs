/*
 * Builds a personal offer inbox popup around a loaded node tree by finding four text nodes and two
 * buttons by name. Any missing node throws ViewVerificationException during construction. Button
 * clicks go to overridable handlers: the close click raises the public CloseBtnClicked event, and
 * the buy click invokes the BuyCoinsBtnClicked delegate. CloseBtn_hide sends a "hide" event to the
 * close button's state machine through ContextMarshaller. Dispose detaches the click handlers from
 * both buttons.
 */
using System;

using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;


namespace Solrivex.BaseViews.Popups {
    public class PersonalOfferInboxViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferInboxViewBase");
        #region Constructors

        public PersonalOfferInboxViewBase(Node root)
            : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);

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

        protected Node _root;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _priceText;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _timerText;
        protected ButtonNode _buyCoinsBtn;
        protected ButtonNode _closeBtn;

        private Action BuyCoinsBtnClicked;

        public event Action CloseBtnClicked;

        /// <summary>
        /// Does not send the event directly; it passes SendCloseBtnHide to ContextMarshaller with
        /// the Game, and MarshalAsync runs it in that context.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, SendCloseBtnHide);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Click handlers are attached only after all six lookups succeed, so a missing node leaves
        /// no subscriptions behind.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) {
                throw new ViewVerificationException("Can not find field _coinsText");
            }

            _priceText = _root.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) {
                throw new ViewVerificationException("Can not find field _priceText");
            }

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

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        /// <summary>
        /// Relies on _closeBtn already being set, which a successful constructor ensures.
        /// </summary>
        void SendCloseBtnHide() {
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// Invokes the delegate only when it is non-null, so a click with nothing assigned just
        /// logs.
        /// </summary>
        protected virtual void OnBuyCoinsBtnClicked() {
             Log.Info("BuyCoinsBtnClicked");

             if (BuyCoinsBtnClicked != null) {
                 BuyCoinsBtnClicked();
             }
        }

        /// <summary>
        /// Raises CloseBtnClicked only when it has subscribers; subclasses can override to change
        /// this.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
             Log.Info("CloseBtnClicked");

             if (CloseBtnClicked != null) {
                 CloseBtnClicked();
             }
        }

        /// <summary>
        /// Each unsubscribe is guarded in case a button field was never assigned. Removing the
        /// handlers means the buttons no longer hold references to this view.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

			if (_buyCoinsBtn != null) {
             	_buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
            }

			if (_closeBtn != null) {
             	_closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
