/*
 * Wraps a loaded node tree as a popup view with scroll-right, scroll-left and close buttons,
 * re-raising each button's click as a public event of the same name. The constructor takes the
 * root's bounds, attaches the root as a child, then finds all three buttons by name under the root
 * with BfSearch, and any miss throws. Clicks are logged and passed on to subscribers, and Dispose
 * detaches all three handlers before the base cleanup.
 */
using Pulse.Scene;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupschooseFSPopupViewBase : Node
    {
        protected ButtonNode _scrollingRightBtn;
        protected ButtonNode _scrollingLeftBtn;
        protected ButtonNode _closeBtn;
        public event System.Action ScrollingRightBtnClicked;
        public event System.Action ScrollingLeftBtnClicked;
        public event System.Action CloseBtnClicked;

        protected Node _root;

        /// <summary>
        /// Game and ContentManager come from the root node, so the view shares them with the tree
        /// it wraps.
        /// </summary>
        public PopupschooseFSPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
            _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingRightBtn");
            _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingLeftBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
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

        protected virtual void OnScrollingRightBtnClicked()
        {
            Log.Info("ScrollingRightBtnClicked");

            if(ScrollingRightBtnClicked != null) 
                ScrollingRightBtnClicked();
        }

        protected virtual void OnScrollingLeftBtnClicked()
        {
            Log.Info("ScrollingLeftBtnClicked");

            if(ScrollingLeftBtnClicked != null) 
                ScrollingLeftBtnClicked();
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if(CloseBtnClicked != null) 
                CloseBtnClicked();
        }

        /// <summary>
        /// Each unsubscribe is guarded, so Dispose still runs when a button field was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_scrollingRightBtn != null)
                _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;

            if(_scrollingLeftBtn != null)
                _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;

            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;


            base.Dispose(disposing);
        }

        static PopupschooseFSPopupViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupschooseFSPopupViewBase");
        }

        private static readonly ILogger Log;
    }
}
