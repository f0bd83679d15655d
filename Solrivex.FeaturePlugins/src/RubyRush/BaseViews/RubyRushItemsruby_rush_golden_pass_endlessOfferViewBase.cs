/*
 * Wraps a scene subtree as a view node with no named parts. The constructor copies the root's
 * bounds, attaches the root as a child and keeps it for SceneRoot. OnInitialize and OnDeinitialize
 * add Trace logging around the base calls.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsruby_rush_golden_pass_endlessOfferViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_endlessOfferViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public RubyRushItemsruby_rush_golden_pass_endlessOfferViewBase(Node root) :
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
        /// Only keeps root; no lookup runs, so this step cannot throw ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
