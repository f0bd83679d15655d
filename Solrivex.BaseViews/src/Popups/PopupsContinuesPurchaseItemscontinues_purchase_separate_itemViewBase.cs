/*
 * Wraps a prebuilt scene subtree as a separate item view without resolving any named children, so
 * construction cannot fail on a missing node. The constructor copies the root's BoundingRect,
 * attaches the root as a child and stores it for SceneRoot; the lifecycle overrides only log
 * before calling base.
 */
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Pulse.Events;
using Pulse;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsContinuesPurchaseItemscontinues_purchase_separate_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsContinuesPurchaseItemscontinues_purchase_separate_itemViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public PopupsContinuesPurchaseItemscontinues_purchase_separate_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only stores the root; there is no child node to look up or verify.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
