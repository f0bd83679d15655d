/*
 * Wraps a loaded node tree as a popup with invite and close buttons. The constructor adopts the
 * root's bounds, adds it as a child and finds both buttons by name, failing with
 * ViewVerificationException if either is missing. Each click is logged and forwarded as a public
 * event, and Dispose detaches both handlers.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class NoSolrivexFriendsViewBase : Node
    {
        protected ButtonNode _inviteBtn;
        protected ButtonNode _closeBtn;
        public event System.Action InviteBtnClicked;
        public event System.Action CloseBtnClicked;

        #region Static Fields

        /// <summary>
        /// Shared by all instances; named once in the static constructor.
        /// </summary>
        protected static readonly ILogger Log;

        #endregion

        protected Node _root;

        /// <summary>
        /// A null root throws at root.Game before the base constructor runs. Otherwise bounds are
        /// copied, root is added as a child, and then the buttons are looked up.
        /// </summary>
        public NoSolrivexFriendsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// "InviteBtn" is searched first; if it is missing, "CloseBtn" is never searched and
        /// neither button gets a handler.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _inviteBtn.Clicked += OnInviteBtnClicked;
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
        /// Logs the click and raises InviteBtnClicked only when it has subscribers.
        /// </summary>
        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            if (InviteBtnClicked != null) {
                InviteBtnClicked();
            }

        }

        /// <summary>
        /// Mirrors the invite handler, raising CloseBtnClicked only when it has subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }

        }

        /// <summary>
        /// Unhooks both button handlers, skipping any button that is null, then runs base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_inviteBtn != null) {
                _inviteBtn.Clicked -= OnInviteBtnClicked;
            }

            if (_closeBtn != null) {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        /// <summary>
        /// Runs once before first use, so Log is ready for every override.
        /// </summary>
        static NoSolrivexFriendsViewBase()
        {
            // The category is a literal, so it stays fixed if the class is renamed.
            Log = LogManagerFactory.DefaultLogManager.GetLogger("NoSolrivexFriendsViewBase");
        }

        #endregion

    }
}
