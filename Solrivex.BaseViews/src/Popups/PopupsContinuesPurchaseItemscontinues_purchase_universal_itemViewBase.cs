/*
 * Wraps an existing scene node so it can be used as a view: the constructor adds the given root as
 * this node's only child, copies its bounding rectangle and keeps it for SceneRoot. The lifecycle
 * overrides only log a trace and defer to Node.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Input;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsContinuesPurchaseItemscontinues_purchase_universal_itemViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot {
            get => _root;
        }

        public PopupsContinuesPurchaseItemscontinues_purchase_universal_itemViewBase(Node root):base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        /// <summary>
        /// The logger is static, so every instance of this view shares it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsContinuesPurchaseItemscontinues_purchase_universal_itemViewBase");
    }
}
