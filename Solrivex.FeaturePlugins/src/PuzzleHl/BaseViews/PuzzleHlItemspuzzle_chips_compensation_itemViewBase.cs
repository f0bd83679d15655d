/*
 * Wraps a scene node as a view that exposes only an "amount" text node, which InitializeComponent
 * finds with BfSearch from the given root. The constructor copies the root's bounds and adds it as
 * a child before that lookup, and a missing node ends construction with ViewVerificationException.
 * No buttons, events or state-machine sends exist here.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHlItemspuzzle_chips_compensation_itemViewBase : Node {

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

        static PuzzleHlItemspuzzle_chips_compensation_itemViewBase() {
            Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_compensation_itemViewBase");
        }

        public PuzzleHlItemspuzzle_chips_compensation_itemViewBase(Node root) : 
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
        /// The only required lookup; the exception message names the field _amount, not the node
        /// name "amount" that was searched for.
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
