/*
 * Wraps the pp tooltip node tree without resolving any named children. The constructor copies the
 * root's bounds, adds it as a child, and exposes it through SceneRoot.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    public class PlinGoItemsplinko_balls_pp_tooltipViewBase : Node {
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        public PlinGoItemsplinko_balls_pp_tooltipViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            this.AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Stores only the root, so no lookup can fail here and no ViewVerificationException is
        /// thrown during construction.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoItemsplinko_balls_pp_tooltipViewBase");
    }
}
