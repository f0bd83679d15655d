/*
 * Wraps a loaded node tree as a popup whose one required control is the button named BuyCoinsBtn.
 * The constructor sizes this node to the root, adds the root as a child, then finds the button and
 * subscribes to its clicks. If the button is absent, it throws ViewVerificationException. A click
 * is logged and raised as BuyCoinsBtnClicked, and Dispose unsubscribes before the base class
 * disposes.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class ItemFreeViewBase : Node
    {
        protected ButtonNode _buyCoinsBtn;
        public event System.Action BuyCoinsBtnClicked;

        #region Static Fields

        protected static readonly ILogger Log;

        #endregion

        protected Node _root;

        public ItemFreeViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// This runs after AddChild, so the lookup starts from a root already attached under this
        /// node. A missing button stops construction with an exception.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _buyCoinsBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn");
            if (_buyCoinsBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn");
            _buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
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

        protected virtual void OnBuyCoinsBtnClicked()
        {
            Log.Info("BuyCoinsBtnClicked");
            if (BuyCoinsBtnClicked != null) {
                BuyCoinsBtnClicked();
            }

        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_buyCoinsBtn != null) {
                _buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        static ItemFreeViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("ItemFreeViewBase");
        }

        #endregion

    }
}
