/*
 * Wraps a popup node and binds two buttons under it, searched as "OkBtn" and "CloseBtn". A missing
 * button throws ViewVerificationException. Clicks are logged and forwarded to the OkBtnClicked and
 * CloseBtnClicked events, and Dispose detaches both handlers before Node's own disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class AbsentPaymentAccountViewBase : Node
    {
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AbsentPaymentAccountViewBase");

        protected Node _root;

        public AbsentPaymentAccountViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lookups must succeed before either handler is attached. If CloseBtn is missing,
        /// _okBtn is set but never subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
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
        /// With no subscribers the click is only logged. Subclasses can override this to change the
        /// forwarding.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (this.OkBtnClicked != null)
            {
                this.OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (this.CloseBtnClicked != null)
            {
                this.CloseBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover buttons whose lookup never completed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._okBtn != null)
            {
                this._okBtn.Clicked -= this.OnOkBtnClicked;
            }

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
