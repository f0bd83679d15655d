/*
 * Wraps a scene node as a view with no named children. The constructor takes the root's Game,
 * ContentManager and bounding rectangle, adds the root as a child and stores it as SceneRoot.
 * InitializeComponent only keeps the root, so no lookup can throw ViewVerificationException here.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_universal_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_universal_itemViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public WarItemswar_spades_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
