/*
 * Wraps a prebuilt scene subtree as a view node, attaching the given root as a child and exposing
 * the nine-patch named "n9" through N9 for subclasses and callers.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    public class PopupsPopupsSliderBgViewBase : Pulse.Scene.Node {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.NinePatchNode _n9;
        public Pulse.Scene.Node SceneRoot { get => _root;}
        public Pulse.Scene.NinePatchNode N9 { get => _n9;}
        /// <summary>
        /// root must be non-null, since its Game and ContentManager feed the base constructor;
        /// bounds are copied before root is attached and looked up.
        /// </summary>
        public PopupsPopupsSliderBgViewBase (Pulse.Scene.Node root) : base (root.Game, root.ContentManager) {
            Log.Trace ("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild (root);
            this.InitializeComponent (root);
        }
        protected override void OnInitialize () {
            Log.Trace ("OnInitialize");
            base.OnInitialize ();
        }
        protected override void OnDeinitialize () {
            Log.Trace ("OnDeinitialize");
            base.OnDeinitialize ();
        }
        private void InitializeComponent (Pulse.Scene.Node root) {
            _root = root;
            // A null result throws ViewVerificationException, so a scene without "n9" fails
            // construction after root is already attached.
            _n9 = _root.BfSearch<Pulse.Scene.NinePatchNode> ("n9");
            if (_n9 == null)
                throw new ViewVerificationException ("Can not find field _n9");
        }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("PopupsPopupsSliderBgViewBase", null);
    }
}
