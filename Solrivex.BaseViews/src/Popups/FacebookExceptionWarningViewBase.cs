/*
 * Wraps a loaded node tree as a popup with two buttons and turns their clicks into public events.
 * The constructor sizes this node to the root, adds the root as a child, then looks up the buttons
 * named OkBtn and CloseBtn, throwing ViewVerificationException if either is absent. Each click is
 * logged and forwarded to its event, and Dispose detaches both handlers before the base class
 * disposes.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class FacebookExceptionWarningViewBase : Node
    {
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;

        #region Static Fields

        protected static readonly ILogger Log;

        #endregion

        protected Node _root;

        /// <summary>
        /// Log is already set here, because the static constructor runs before any instance
        /// constructor.
        /// </summary>
        public FacebookExceptionWarningViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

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

        #region Protected Methods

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
            // With no subscribers, the click is only logged.
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }

        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }

        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks let Dispose run even when a button was never assigned.
            if (_okBtn != null) {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            if (_closeBtn != null) {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        static FacebookExceptionWarningViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("FacebookExceptionWarningViewBase");
        }

        #endregion

    }
}
