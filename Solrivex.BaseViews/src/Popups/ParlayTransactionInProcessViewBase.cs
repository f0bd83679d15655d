/*
 * Wraps a loaded node tree as a popup with ask-support, OK and close buttons. The constructor
 * adopts the root's bounds, adds it as a child and finds the three buttons by name, throwing
 * ViewVerificationException if one is missing. Each click is logged and forwarded as the matching
 * public event, and Dispose unhooks all three.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class ParlayTransactionInProcessViewBase : Node
    {
        /// <summary>
        /// Hooked in InitializeComponent in this order, and unhooked in the same order in Dispose.
        /// </summary>
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public event System.Action AskSupportBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;

        #region Static Fields

        /// <summary>
        /// Shared by all instances; the category is fixed in the static constructor.
        /// </summary>
        protected static readonly ILogger Log;

        #endregion

        protected Node _root;

        /// <summary>
        /// The root's Game and ContentManager go to the base constructor, so a null root fails
        /// there. The root becomes this node's child before the buttons are searched.
        /// </summary>
        public ParlayTransactionInProcessViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// A missing button throws before any Clicked handler is attached. For example, if
        /// "CloseBtn" is absent, ask-support and OK are found but stay unhooked.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        #region Protected Methods

        protected override void OnInitialize()
        {
            // Traced before delegating, so the entry is written even if the base throws.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The three click handlers follow one pattern: log, then raise the event only if it has
        /// subscribers.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            // Without this check, a click with no subscribers would throw NullReferenceException.
            if (AskSupportBtnClicked != null) {
                AskSupportBtnClicked();
            }

        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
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

        /// <summary>
        /// Each of the three buttons is unhooked only if it was created, so a partly built view
        /// still disposes without error.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_askSupportBtn != null) {
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            }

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

        /// <summary>
        /// Sets the logger once per type, before any instance member runs.
        /// </summary>
        static ParlayTransactionInProcessViewBase()
        {
            // The category is a string literal and does not follow a rename of the class.
            Log = LogManagerFactory.DefaultLogManager.GetLogger("ParlayTransactionInProcessViewBase");
        }

        #endregion

    }
}
