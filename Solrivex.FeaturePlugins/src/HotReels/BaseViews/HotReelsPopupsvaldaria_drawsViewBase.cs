/*
 * Wraps a popup scene root in a node that exposes its "draws" text node for callers to update. The
 * constructor copies the root's bounds, adopts the root as a child, and then looks up the node
 * with a breadth-first search. Unlike the other wrappers above, it sends no state-machine events
 * and hooks no handlers.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System.Diagnostics;


namespace Solrivex.FeaturePlugins.HotReels.BaseViews {
    /// <summary>
    /// Wraps the bingo-draws popup. Its only required node is the "draws" text node, and
    /// construction throws if it is missing.
    /// </summary>
    public class HotReelsPopupsvaldaria_drawsViewBase : Pulse.Scene.Node {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _draws;
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }
        public Pulse.Scene.BitmapTextNode Draws {
            get {
                return _draws;
            }
        }
        public HotReelsPopupsvaldaria_drawsViewBase(Pulse.Scene.Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor", null);
            // Copies the root's bounds before the root is added as a child.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // This runs after AddChild, so both fields are set before the constructor returns.
            this.InitializeComponent(root);
        }
        protected override void OnInitialize() {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }
        /// <summary>
        /// The search starts at the root rather than at this wrapper, so the match must lie within
        /// the wrapped subtree.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _draws = _root.BfSearch<Pulse.Scene.BitmapTextNode>("draws");
            if ((_draws == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _draws");
            }
        }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsvaldaria_drawsViewBase", null);
    }
}
