/*
 * Wraps a scene node as a view with no required children, so construction cannot fail on a missing
 * node. The constructor copies the root's bounds and adds the root as a child, and the lifecycle
 * overrides only write trace logs.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHlItemspuzzle_chips_endlessOfferViewBase : Node {

        private static readonly MetroLog.ILogger Log;

        protected Node _root;

        public Node SceneRoot {
            get {
                return _root;
            }
        }

        static PuzzleHlItemspuzzle_chips_endlessOfferViewBase() {
            Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_endlessOfferViewBase");
        }

        public PuzzleHlItemspuzzle_chips_endlessOfferViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// Stores the root and does no BfSearch lookups, so SceneRoot is the only way to reach the
        /// wrapped content.
        /// </summary>
        private void InitializeComponent(Node @__root) {
            this._root = @__root;
        }
    }
}
