/*
 * Wraps a loaded scene subtree as a view node. The constructor copies the given root's
 * BoundingRect, adopts the root as a child and exposes it as SceneRoot. It resolves no named child
 * nodes, declares no events and sends no state-machine events, so construction cannot fail
 * verification.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    public class HotReelsPopupsturbo_wins_booster_configViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsturbo_wins_booster_configViewBase", null);

        protected Node _root;

        public Node SceneRoot => _root;

        public HotReelsPopupsturbo_wins_booster_configViewBase(Node root) :
            base(root.Game, root.ContentManager)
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

        /// <summary>
        /// Only records the root; no lookup runs, so no ViewVerificationException can come from
        /// here.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
