/*
 * Wraps a popup tree and resolves its close and boost buttons and the win_coins text. Button
 * clicks are logged and re-raised as the public CloseBtnClicked and BoostBtnClicked events.
 * Dispose detaches those handlers from the buttons before the base disposal runs.
 */
using System;

using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups {
    public class PrepurchaseTurboWinViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PrepurchaseTurboWinViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _boostBtn;
        protected BitmapTextNode _win_coins;
        /// <summary>
        /// This read-only accessor lets outside code set the displayed win amount.
        /// </summary>
        public BitmapTextNode Win_coins { get { return _win_coins; } }
        

        public PrepurchaseTurboWinViewBase(Node root)
            : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        public event Action CloseBtnClicked;
        public event Action BoostBtnClicked;

        /// <summary>
        /// Click handlers are attached only after all three lookups succeed, so a throw leaves no
        /// subscriptions on the buttons.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _boostBtn = _root.BfSearch<ButtonNode>("BoostBtn");
            if (_boostBtn == null) {
                throw new ViewVerificationException("Can not find field _boostBtn");
            }

            _win_coins = _root.BfSearch<BitmapTextNode>("win_coins");
            if (_win_coins == null) {
                throw new ViewVerificationException("Can not find field _win_coins");
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _boostBtn.Clicked += OnBoostBtnClicked;

        }

        /// <summary>
        /// This method is virtual so derived views can change the handling. The null check skips
        /// raising the event when nothing has subscribed.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }

        protected virtual void OnBoostBtnClicked() {
            Log.Info("BoostBtnClicked");
            if (BoostBtnClicked != null) {
                BoostBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribing removes the buttons' references to this wrapper. The null guards keep
        /// Dispose from failing when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

            if (_closeBtn != null) {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_boostBtn != null) {
                _boostBtn.Clicked -= OnBoostBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
