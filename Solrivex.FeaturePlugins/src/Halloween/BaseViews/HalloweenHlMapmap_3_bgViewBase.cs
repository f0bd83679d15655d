/*
 * Wraps a pre-built scene node in a view that uses the same Game and ContentManager and takes on
 * its BoundingRect. The view adds that node as a child and exposes it through SceneRoot.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Solrivex.Features;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;

    public class HalloweenHlMapmap_3_bgViewBase : Pulse.Scene.Node
    {
        #region Fields

        protected Pulse.Scene.Node _root;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_3_bgViewBase");

        #endregion

        #region Public Properties
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        #endregion


        #region Ctor

        /// <summary>
        /// root must be non-null, because its Game, ContentManager and BoundingRect are read first.
        /// AddChild runs before InitializeComponent, so the node is already in the tree when _root
        /// is set.
        /// </summary>
        public HalloweenHlMapmap_3_bgViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Adds only a trace line around the base initialization, and OnDeinitialize below does the
        /// same.
        /// </summary>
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

        #endregion


        #region Private Methods

        private void InitializeComponent(Pulse.Scene.Node root)
        {

            _root = root;
        }

        #endregion
    }
}
