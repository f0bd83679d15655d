/*
 * Wraps a loaded scene node as a popup view with two text nodes and three buttons, and turns each
 * button's Clicked into a public event. The constructor takes the root's bounds, attaches the root
 * as a child and then looks up every named child with BfSearch. It throws
 * ViewVerificationException at the first child it cannot find. Each click goes through a protected
 * virtual handler that logs the click and raises the matching event, so a subclass can override
 * the reaction. Dispose detaches the three handlers before the base cleanup runs.
 */
namespace Solrivex.BaseViews.Popups
{
    using System;
    using System.Diagnostics;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using Pulse.Components;

    public class BeSocialBenefitsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BeSocialBenefitsViewBase");

        /// <summary>
        /// Holds the same node that was passed to the constructor, so subclasses can reach the
        /// subtree the child fields came from.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _getCoinsText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _connectBtn;
        protected ButtonNode _playAsGuestBtn;

        public event Action CloseBtnClicked;
        public event Action ConnectBtnClicked;
        public event Action PlayAsGuestBtnClicked;

        /// <summary>
        /// A null root throws NullReferenceException at root.Game before anything is logged. The
        /// root is already a child of this node by the time any lookup can fail.
        /// </summary>
        public BeSocialBenefitsViewBase(Node root)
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

        private void InitializeComponent(Node root)
        {
            _root = root;

            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");

            _getCoinsText = _root.BfSearch<BitmapTextNode>("GetCoinsText");
            if (_getCoinsText == null)
                throw new ViewVerificationException("Can not find field _getCoinsText");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _connectBtn = _root.BfSearch<ButtonNode>("ConnectBtn");
            if (_connectBtn == null)
                throw new ViewVerificationException("Can not find field _connectBtn");

            _playAsGuestBtn = _root.BfSearch<ButtonNode>("PlayAsGuestBtn");
            if (_playAsGuestBtn == null)
                throw new ViewVerificationException("Can not find field _playAsGuestBtn");


            _closeBtn.Clicked += OnCloseBtnClicked;
            _connectBtn.Clicked += OnConnectBtnClicked;
            _playAsGuestBtn.Clicked += OnPlayAsGuestBtnClicked;
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            // With no subscribers the event is null, so the click is only logged.
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }

        protected virtual void OnConnectBtnClicked()
        {
            Log.Info("ConnectBtnClicked");

            if (ConnectBtnClicked != null)
                ConnectBtnClicked();
        }

        protected virtual void OnPlayAsGuestBtnClicked()
        {
            Log.Info("PlayAsGuestBtnClicked");

            if (PlayAsGuestBtnClicked != null)
                PlayAsGuestBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // These checks cover a root whose lookup threw before these buttons were assigned.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_connectBtn != null) _connectBtn.Clicked -= OnConnectBtnClicked;
            if (_playAsGuestBtn != null) _playAsGuestBtn.Clicked -= OnPlayAsGuestBtnClicked;

            base.Dispose(disposing);
        }
    }
}
