/*
 * Wraps an existing scene node as the only child of a new node that copies its bounding rectangle
 * and exposes it through SceneRoot, tracing construction and lifecycle calls.
 */
using Pulse;

using MetroLog;

using Solrivex.Common;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingMainPagecoin_itemViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot { get { return _root; } }


        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root throws
        /// before the body runs.
        /// </summary>
        public FishingMainPagecoin_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // This sets _root only after the root is attached as a child.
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
        /// Because the logger is static, it exists before the constructor's first Trace call, even
        /// though it is declared later in the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingMainPagecoin_itemViewBase");

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
        }
    }
}
