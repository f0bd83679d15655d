/*
 * Wraps a node and binds a CheckBoxNode searched as "ShareChb" and a ButtonNode searched as
 * "closeBtn". Either one missing throws ViewVerificationException. Their clicks are logged and
 * forwarded to ShareChbClicked and closeBtnClicked, and Dispose removes both handlers before
 * Node's disposal.
 */
namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class _mobileViewBase : Node
    {
        protected CheckBoxNode _shareChb;
        protected ButtonNode _closeBtn;
        public event System.Action ShareChbClicked;
        public event System.Action closeBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("_mobileViewBase");

        protected Node _root;

        public _mobileViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// The checkbox's Clicked event is forwarded as an argument-less event, the same way as the
        /// button's. Both lookups must succeed before either handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareChb");
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _shareChb.Clicked += OnShareChbClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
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
        /// With no subscribers the click is only logged.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            if (this.ShareChbClicked != null)
            {
                this.ShareChbClicked();
            }
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (this.closeBtnClicked != null)
            {
                this.closeBtnClicked();
            }
        }

        /// <summary>
        /// Fields left null by a failed lookup are skipped before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._shareChb != null)
            {
                this._shareChb.Clicked -= this.OnShareChbClicked;
            }

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OncloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
