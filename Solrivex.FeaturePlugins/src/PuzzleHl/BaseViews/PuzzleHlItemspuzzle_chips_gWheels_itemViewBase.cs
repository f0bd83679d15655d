/*
 * Holds a scene node as a child and exposes its "amount" text node for callers to fill. The
 * constructor takes the root's bounds and attaches it first, then InitializeComponent looks up
 * "amount" with BfSearch and throws ViewVerificationException if it is absent. The class has no
 * buttons or event methods.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHlItemspuzzle_chips_gWheels_itemViewBase : Node {

        private static readonly MetroLog.ILogger Log;

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot {
            get {
                return _root;
            }
        }

        public BitmapTextNode Amount {
            get {
                return _amount;
            }
        }

        static PuzzleHlItemspuzzle_chips_gWheels_itemViewBase() {
            Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_gWheels_itemViewBase");
        }

        public PuzzleHlItemspuzzle_chips_gWheels_itemViewBase(Node root) : 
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
        /// One required lookup; on success Amount is never null for the life of the view.
        /// </summary>
        private void InitializeComponent(Node @__root) {
            this._root = @__root;
            this._amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if ((_amount == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
            }
        }
    }
}
