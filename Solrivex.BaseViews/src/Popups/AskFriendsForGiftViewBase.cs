/*
 * Wraps a popup node and binds five controls under it: four ButtonNodes and one CheckBoxNode
 * searched as "SelectAllBtn". Each is looked up by its own string, and any absent control throws
 * ViewVerificationException from the constructor. Every control's Clicked event is routed through
 * a virtual handler that logs and then raises the matching public event, so callers subscribe to
 * the view rather than to the nodes. Dispose reverses each subscription before Node's own
 * disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class AskFriendsForGiftViewBase : Node
    {
        protected ButtonNode _closeBtn;
        protected ButtonNode _inviteBtn;
        protected ButtonNode _okBtn;
        protected CheckBoxNode _selectAllBtn;
        protected ButtonNode _sendRequestsBtn;
        public event System.Action CloseBtnClicked;
        public event System.Action InviteBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action SelectAllBtnClicked;
        public event System.Action SendRequestsBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AskFriendsForGiftViewBase");

        protected Node _root;

        public AskFriendsForGiftViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Lookups run in field order, and all five must exist before any handler is attached, so a
        /// failure leaves no subscriptions. The checkbox's Clicked feeds the same argument-less
        /// SelectAllBtnClicked pattern as the buttons.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _selectAllBtn = _root.BfSearch<CheckBoxNode>("SelectAllBtn");
            if (_selectAllBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _selectAllBtn");
            _sendRequestsBtn = _root.BfSearch<ButtonNode>("SendRequestsBtn");
            if (_sendRequestsBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sendRequestsBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _inviteBtn.Clicked += OnInviteBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _selectAllBtn.Clicked += OnSelectAllBtnClicked;
            _sendRequestsBtn.Clicked += OnSendRequestsBtnClicked;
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
        /// subscribers. Without any subscriber a click has no effect beyond the log entry.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (this.CloseBtnClicked != null)
            {
                this.CloseBtnClicked();
            }
        }

        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");

            if (this.InviteBtnClicked != null)
            {
                this.InviteBtnClicked();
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

        protected virtual void OnSelectAllBtnClicked()
        {
            Log.Info("SelectAllBtnClicked");

            if (this.SelectAllBtnClicked != null)
            {
                this.SelectAllBtnClicked();
            }
        }

        protected virtual void OnSendRequestsBtnClicked()
        {
            Log.Info("SendRequestsBtnClicked");

            if (this.SendRequestsBtnClicked != null)
            {
                this.SendRequestsBtnClicked();
            }
        }

        /// <summary>
        /// A field is null when its lookup threw or was never reached. Unsubscribing here means
        /// clicks after disposal no longer reach this view's events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            if (this._inviteBtn != null)
            {
                this._inviteBtn.Clicked -= this.OnInviteBtnClicked;
            }

            if (this._okBtn != null)
            {
                this._okBtn.Clicked -= this.OnOkBtnClicked;
            }

            if (this._selectAllBtn != null)
            {
                this._selectAllBtn.Clicked -= this.OnSelectAllBtnClicked;
            }

            if (this._sendRequestsBtn != null)
            {
                this._sendRequestsBtn.Clicked -= this.OnSendRequestsBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
