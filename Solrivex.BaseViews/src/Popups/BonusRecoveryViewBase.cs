/*
 * Wraps a popup node and binds two buttons under it, searched as "PlayBtn" and "CloseBtn". A
 * missing button throws ViewVerificationException. Clicks are logged and forwarded to the
 * PlayBtnClicked and CloseBtnClicked events, and Dispose detaches both handlers before Node's
 * disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class BonusRecoveryViewBase : Node
    {
        protected ButtonNode _playBtn;
        protected ButtonNode _closeBtn;
        public event System.Action PlayBtnClicked;
        public event System.Action CloseBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusRecoveryViewBase");

        protected Node _root;

        public BonusRecoveryViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lookups must succeed before any handler is attached. If CloseBtn is absent,
        /// _playBtn is set but stays unsubscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _playBtn = _root.BfSearch<ButtonNode>("PlayBtn");
            if (_playBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _playBtn.Clicked += OnPlayBtnClicked;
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
        /// With no subscribers the click is only logged. The method is virtual so subclasses can
        /// change the forwarding.
        /// </summary>
        protected virtual void OnPlayBtnClicked()
        {
            Log.Info("PlayBtnClicked");

            if (this.PlayBtnClicked != null)
            {
                this.PlayBtnClicked();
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

            if (this._playBtn != null)
            {
                this._playBtn.Clicked -= this.OnPlayBtnClicked;
            }

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
