/*
 * Builds a popup view from a prepared root node whose OkBtn and CloseBtn buttons are forwarded as
 * OkBtnClicked and CloseBtnClicked events. Construction adopts the root's bounding rectangle,
 * attaches the root as a child, verifies both buttons and hooks their Clicked events; Dispose
 * unhooks them, so after disposal button clicks no longer reach this object.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class SubscriptionSuccessViewBase : Node
    {
        private static readonly ILogger Log;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;

        protected Node _root;

        public SubscriptionSuccessViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// A missing OkBtn or CloseBtn raises ViewVerificationException; the subscriptions come
        /// last so a failed lookup attaches nothing.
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

        static SubscriptionSuccessViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("SubscriptionSuccessViewBase");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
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
        /// Virtual so a subclass can react to the click; an override that skips this base call also
        /// skips the log and the event.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
