/*
 * Wraps a scene node as a popup view. The constructor adopts the node's bounds and adds it as a
 * child, then looks up two buttons and three bitmap text nodes under it, throwing
 * ViewVerificationException if any is absent. Button clicks are logged and re-raised as the
 * closeBtnClicked and OkBtnClicked events. The three text nodes are exposed read-only so callers
 * can fill them, and Root_show sends a show event to the node's state machine. Dispose detaches
 * both click handlers before the base disposal runs.
 */
namespace Solrivex.BaseViews.Bonus
{
    using System;

    using global::Solrivex.Common.View;

    using MetroLog;

    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public class hourlyWinPopupViewBase : Node
    {
        protected Node _root;

        // Publicly exposed game entities
        protected ButtonNode _closeBtn;

        protected ButtonNode _okBtn;

        protected BitmapTextNode _priceTxt;

        protected BitmapTextNode _coinsTxt;

        protected BitmapTextNode _moreTxt;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("hourlyWinPopupViewBase");

        public BitmapTextNode PriceTxt
        {
            get
            {
                return _priceTxt;
            }
        }

        public BitmapTextNode CoinsTxt
        {
            get
            {
                return _coinsTxt;
            }
        }

        public BitmapTextNode MoreTxt
        {
            get
            {
                return _moreTxt;
            }
        }

        // Delegate setup
        public event Action closeBtnClicked;

        public event Action OkBtnClicked;

        /// <summary>
        /// root must not be null, because root.Game is read for the base constructor before the
        /// body runs. The lookups run last, so a missing element throws only after root has already
        /// been added as a child.
        /// </summary>
        public hourlyWinPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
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

        /// <summary>
        /// Each element is searched under root with its own string, for example "closeBtn" in lower
        /// case and "OkBtn". Handlers are attached only after all five lookups succeed, so a failed
        /// lookup leaves no subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            // ButtonNode closeBtn
            this._closeBtn = this._root.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            this._okBtn = this._root.BfSearch<ButtonNode>("OkBtn");
            if (this._okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }

            // BitmapTextNode PriceTxt
            this._priceTxt = this._root.BfSearch<BitmapTextNode>("PriceTxt");
            if (this._priceTxt == null)
            {
                throw new ViewVerificationException("Can not find field _priceTxt");
            }
            
            // BitmapTextNode CoinsTxt
            this._coinsTxt = this._root.BfSearch<BitmapTextNode>("CoinsTxt");
            if (this._coinsTxt == null)
            {
                throw new ViewVerificationException("Can not find field _coinsTxt");
            }

            // BitmapTextNode MoreTxt
            this._moreTxt = this._root.BfSearch<BitmapTextNode>("MoreTxt");
            if (this._moreTxt == null)
            {
                throw new ViewVerificationException("Can not find field _moreTxt");
            }

            // Delegate setup
            this._closeBtn.Clicked += this.OncloseBtnClicked;

            this._okBtn.Clicked += this.OnOkBtnClicked;

            // Delegate setup ended
        }

        /// <summary>
        /// The ParamEvent carrying "show" is not sent inline but from the delegate handed to
        /// Game.MarshalAsync.
        /// </summary>
        public void Root_show()
        {
            Log.Info("Sending event Root show");

            this.Game.MarshalAsync(
                () =>
                {
                    this._root.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
        }

        /// <summary>
        /// Virtual, so a subclass may override it. With no subscribers the click is only logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (this.closeBtnClicked != null)
            {
                this.closeBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (this.OkBtnClicked != null)
            {
                this.OkBtnClicked();
            }
        }

        /// <summary>
        /// Each button is null-checked because its field stays null when initialization stopped at
        /// an earlier failed lookup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OncloseBtnClicked;
            }

            if (this._okBtn != null)
            {
                this._okBtn.Clicked -= this.OnOkBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
