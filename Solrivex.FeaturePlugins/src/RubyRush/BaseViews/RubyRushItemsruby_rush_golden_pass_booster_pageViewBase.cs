/*
 * Wraps a scene subtree as a view node with no named children. The constructor copies the root's
 * bounds, adds the root as a child and stores it as SceneRoot. OnInitialize and OnDeinitialize
 * only trace and then defer to Node.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsruby_rush_golden_pass_booster_pageViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_booster_pageViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public RubyRushItemsruby_rush_golden_pass_booster_pageViewBase(Node root) :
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
        /// Only stores root. With no lookups, this step cannot raise ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
