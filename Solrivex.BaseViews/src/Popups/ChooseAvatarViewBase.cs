/*
 * Wraps a popup node and binds five buttons under it: close, right, left, cancel and confirm, each
 * found by its own search string. Any absent button makes the constructor throw
 * ViewVerificationException. Each button's Clicked event goes through a virtual handler that logs,
 * then raises the matching public event, so callers subscribe to the view rather than to the
 * nodes. Dispose removes every subscription before Node's disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class ChooseAvatarViewBase : Node
    {
        protected ButtonNode _closeBtn;
        protected ButtonNode _rightBtn;
        protected ButtonNode _leftBtn;
        protected ButtonNode _cancelBtn;
        protected ButtonNode _confirmBtn;
        public event System.Action CloseBtnClicked;
        public event System.Action RightBtnClicked;
        public event System.Action LeftBtnClicked;
        public event System.Action CancelBtnClicked;
        public event System.Action ConfirmBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChooseAvatarViewBase");

        protected Node _root;

        public ChooseAvatarViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Lookups run in field order, and all five must exist before any handler is attached. If,
        /// for example, "LeftBtn" is missing, _closeBtn and _rightBtn are set but none of the
        /// buttons is subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _rightBtn = _root.BfSearch<ButtonNode>("RightBtn");
            if (_rightBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rightBtn");
            _leftBtn = _root.BfSearch<ButtonNode>("LeftBtn");
            if (_leftBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _leftBtn");
            _cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn");
            if (_cancelBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
            _confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn");
            if (_confirmBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _rightBtn.Clicked += OnRightBtnClicked;
            _leftBtn.Clicked += OnLeftBtnClicked;
            _cancelBtn.Clicked += OnCancelBtnClicked;
            _confirmBtn.Clicked += OnConfirmBtnClicked;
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
        /// Every handler below follows this shape: log, then invoke the event only if it has
        /// subscribers. With none, a click has no effect beyond the log entry.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (this.CloseBtnClicked != null)
            {
                this.CloseBtnClicked();
            }
        }

        protected virtual void OnRightBtnClicked()
        {
            Log.Info("RightBtnClicked");

            if (this.RightBtnClicked != null)
            {
                this.RightBtnClicked();
            }
        }

        protected virtual void OnLeftBtnClicked()
        {
            Log.Info("LeftBtnClicked");

            if (this.LeftBtnClicked != null)
            {
                this.LeftBtnClicked();
            }
        }

        protected virtual void OnCancelBtnClicked()
        {
            Log.Info("CancelBtnClicked");

            if (this.CancelBtnClicked != null)
            {
                this.CancelBtnClicked();
            }
        }

        /// <summary>
        /// Subclasses can override any of these handlers. An override that does not call the base
        /// body stops the matching public event from firing.
        /// </summary>
        protected virtual void OnConfirmBtnClicked()
        {
            Log.Info("ConfirmBtnClicked");

            if (this.ConfirmBtnClicked != null)
            {
                this.ConfirmBtnClicked();
            }
        }

        /// <summary>
        /// Fields left null by a failed lookup are skipped. The handlers are removed before
        /// base.Dispose, so clicks after disposal no longer reach this view's events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            if (this._rightBtn != null)
            {
                this._rightBtn.Clicked -= this.OnRightBtnClicked;
            }

            if (this._leftBtn != null)
            {
                this._leftBtn.Clicked -= this.OnLeftBtnClicked;
            }

            if (this._cancelBtn != null)
            {
                this._cancelBtn.Clicked -= this.OnCancelBtnClicked;
            }

            if (this._confirmBtn != null)
            {
                this._confirmBtn.Clicked -= this.OnConfirmBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
