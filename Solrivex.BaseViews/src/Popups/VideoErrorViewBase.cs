/*
 * Exposes the OkBtn and CloseBtn buttons of a prepared root node as OkBtnClicked and
 * CloseBtnClicked events. The wrapper Node takes the root's bounds and adds it as a child, then
 * InitializeComponent finds and checks both buttons and subscribes to their clicks; Dispose
 * removes those subscriptions before calling the base Dispose.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class VideoErrorViewBase : Node
    {
        private static readonly ILogger Log;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;

        protected Node _root;

        public VideoErrorViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Throws ViewVerificationException if either button is absent; both lookups precede both
        /// subscriptions.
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

        static VideoErrorViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("VideoErrorViewBase");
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

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Each click logs once at Info level even when nobody listens.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribing keeps the buttons from holding handlers that call back into this disposed
        /// view.
        /// </summary>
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
