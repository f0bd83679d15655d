/*
 * Wraps a prepared root node and republishes clicks on its CloseBtn button as the CloseBtnClicked
 * event. The constructor copies the root's bounds and attaches it before looking up the button;
 * Dispose removes the click handler again.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class XPBoostTimerViewBase : Node
    {
        private static readonly ILogger Log;
        protected ButtonNode _closeBtn;
        public event System.Action CloseBtnClicked;

        protected Node _root;

        public XPBoostTimerViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Fails construction with ViewVerificationException when no ButtonNode named CloseBtn is
        /// found under the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        static XPBoostTimerViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("XPBoostTimerViewBase");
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
        /// Virtual so subclasses can add behaviour; with no subscribers the click is only logged.
        /// </summary>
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

            // The check keeps Dispose from dereferencing a button field that was never set.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
