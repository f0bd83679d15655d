/*
 * Wraps a popup whose close button lives inside an InfoPopup node and forwards that button's click
 * as the CloseBtnClicked event. The constructor copies the root's bounds, adds the root as a child
 * and binds both nodes, throwing ViewVerificationException if either is missing; Dispose removes
 * the click handler.
 */
using System;
using Solrivex.Common.UI;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.BaseViews.Popups
{
    public class TurboInLobbyInfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboInLobbyInfoViewBase");

        protected Node _root;
        protected Node _infoPopup;
        protected ButtonNode _closeBtn;

        public event Action CloseBtnClicked;

        public TurboInLobbyInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// CloseBtn is searched only within InfoPopup, so InfoPopup must be found first and must
        /// contain the button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _infoPopup = _root.BfSearch<Node>("InfoPopup");
            if (_infoPopup == null)
            {
                throw new ViewVerificationException("Can not find field _infoPopup");
            }

            _closeBtn = _infoPopup.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            // With no subscriber the click is just logged.
            if( CloseBtnClicked != null )
            {
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
