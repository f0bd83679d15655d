/*
 * Wraps a scene subtree as a view node that exposes just its root. Construction copies the root's
 * bounds, adds the root as a child and stores it. The lifecycle overrides log at Trace level and
 * then run the Node implementations.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsruby_rush_golden_pass_hot_reelsViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_hot_reelsViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public RubyRushItemsruby_rush_golden_pass_hot_reelsViewBase(Node root) :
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
        /// Assigns root only. There is nothing to verify, so no ViewVerificationException comes
        /// from here.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
