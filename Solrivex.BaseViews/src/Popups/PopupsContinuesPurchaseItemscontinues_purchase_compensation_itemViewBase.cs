/*
 * Wraps a prebuilt scene subtree as a compensation item view whose only resolved node is the
 * stampsCount text label, found beneath the root during construction. It has no buttons or events,
 * so nothing is subscribed and Dispose is not overridden.
 */
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Pulse.Events;
using Pulse;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsContinuesPurchaseItemscontinues_purchase_compensation_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsContinuesPurchaseItemscontinues_purchase_compensation_itemViewBase");

        protected Node _root;
        protected BitmapTextNode _stampsCount;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode StampsCount
        {
            get { return _stampsCount; }
        }

        public PopupsContinuesPurchaseItemscontinues_purchase_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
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
        /// A missing stampsCount node throws ViewVerificationException after the constructor has
        /// already attached root as a child.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _stampsCount = _root.BfSearch<BitmapTextNode>("stampsCount");
            if (_stampsCount == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _stampsCount");
        }
    }
}
