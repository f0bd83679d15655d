/*
 * Wraps the piggy balls node tree. The constructor adds the root as a child, copies its bounds,
 * and exposes the text node named ballsCount through BallsCount.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    public class PlinGoItemsplinko_balls_piggyViewBase : Node {
        protected Node _root;
        protected BitmapTextNode _ballsCount;
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode BallsCount { get { return _ballsCount; } }

        public PlinGoItemsplinko_balls_piggyViewBase(Node root) : base(root.Game, root.ContentManager) {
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
        /// A missing BitmapTextNode named ballsCount under root makes construction throw
        /// ViewVerificationException, so BallsCount is always set on a constructed instance.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _ballsCount = _root.BfSearch<BitmapTextNode>("ballsCount");
            if (null == _ballsCount) throw new ViewVerificationException("Can not find field _ballsCount");
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoItemsplinko_balls_piggyViewBase");
    }
}
