/*
 * Adopts a scene root and binds two text nodes beneath it, "ballsCount" and "amount". Construction
 * copies the root's bounds, attaches the root, then looks up both nodes in turn. Construction
 * stops with ViewVerificationException at the first node that is absent. The lifecycle overrides
 * only trace and then call the base Node.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    /// <summary>
    /// Requires both "ballsCount" and "amount" text nodes under the root.
    /// </summary>
    public class PlinGoItemsplinko_balls_pp_tooltip_singleViewBase : Node {
        protected Node _root;
        protected BitmapTextNode _ballsCount;
        /// <summary>
        /// Searched from the root rather than under ballsCount, so the two nodes need not share a
        /// parent in the scene.
        /// </summary>
        protected BitmapTextNode _amount;
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode BallsCount { get { return _ballsCount; } }
        public BitmapTextNode Amount { get { return _amount; } }

        public PlinGoItemsplinko_balls_pp_tooltip_singleViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            this.AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; all initialization work stays in the base Node.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// ballsCount is checked first, so when both nodes are missing, the exception names only
        /// _ballsCount.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _ballsCount = _root.BfSearch<BitmapTextNode>("ballsCount");
            if (null == _ballsCount) throw new ViewVerificationException("Can not find field _ballsCount");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (null == _amount) throw new ViewVerificationException("Can not find field _amount");
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoItemsplinko_balls_pp_tooltip_singleViewBase");
    }
}
