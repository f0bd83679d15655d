/*
 * Wraps an existing scene node as the single child of a new node with the same bounding rectangle,
 * exposes it through SceneRoot, and logs construction, initialization and deinitialization.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingPopupsSliderComponentLobbyViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPopupsSliderComponentLobbyViewBase");
        protected Node _root;
        public Node SceneRoot => _root;
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base
        /// constructor before anything else runs.
        /// </summary>
        public FishingPopupsSliderComponentLobbyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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

        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
