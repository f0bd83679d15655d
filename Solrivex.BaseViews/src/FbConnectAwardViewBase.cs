/*
 * Wraps the award popup's node tree. The lookups run popup first, then listener, collectBtn,
 * LoyaltyPointsText and result under it, and any missing node throws ViewVerificationException.
 * popup_show sends a "show" event to the popup's state machine through ContextMarshaller.
 * Collect-button clicks are re-raised as collectBtnClicked until Dispose removes the handler.
 */
#region

using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews
{
    public class FbConnectAwardViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FbConnectAwardViewBase>();


        protected Node _root;
        protected Node _popup;
        protected Node _listener;
        protected ButtonNode _collectBtn;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _result;

        #endregion

        #region Constructors

        /// <summary>
        /// Root supplies Game, ContentManager and BoundingRect. A missing node makes construction
        /// throw.
        /// </summary>
        public FbConnectAwardViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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

        #endregion

        /// <summary>
        /// Every node after popup is searched under popup, not under root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _popup = _root.BfSearch<Node>("popup");
            if (_popup == null)
            {
                throw new ViewVerificationException("Can not find field _popup");
            }


            _listener = _popup.BfSearch<Node>("listener");
            if (_listener == null)
            {
                throw new ViewVerificationException("Can not find field _listener");
            }


            _collectBtn = _popup.BfSearch<ButtonNode>("collectBtn");
            if (_collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }


            _loyaltyPointsText = _popup.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            }


            _result = _popup.BfSearch<BitmapTextNode>("result");
            if (_result == null)
            {
                throw new ViewVerificationException("Can not find field _result");
            }


            this._collectBtn.Clicked += OncollectBtnClicked;
        }

        public void popup_show()
        {
            Log.Info("Sending event popup show");
            // SendEvent runs inside the lambda given to ContextMarshaller.MarshalAsync with Game.
            ContextMarshaller.MarshalAsync(Game, () => { this._popup.StateMachine.SendEvent((new ParamEvent<string>("show"))); });
        }

        public event Action collectBtnClicked;

        /// <summary>
        /// Raises collectBtnClicked only when it has subscribers. Overrides that skip the base call
        /// suppress it.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The field is null when lookup stopped before reaching it.
            if (_collectBtn != null)
            {
                this._collectBtn.Clicked -= OncollectBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
