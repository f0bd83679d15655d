/*
 * Wraps a scene node as a view with no named elements. It copies the node's bounds, adds the node
 * as a child and stores it in _root for subclasses. The lifecycle overrides only trace before
 * deferring to Node.
 */
namespace Solrivex.BaseViews.Popups
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public class BuyTutorialViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BuyTutorialViewBase");

        protected Node _root;

        /// <summary>
        /// A null root fails at root.Game, before the body runs.
        /// </summary>
        public BuyTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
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
    }
}
