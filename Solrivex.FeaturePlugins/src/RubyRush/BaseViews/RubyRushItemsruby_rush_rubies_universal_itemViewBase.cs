/*
 * Wraps a loaded scene node as a view that holds no named children. The constructor copies the
 * root's bounding rectangle, adds the root as a child and keeps a reference for SceneRoot. The
 * lifecycle overrides add only trace logging around the base Node behavior.
 */
using System.Diagnostics;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushItemsruby_rush_rubies_universal_itemViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_rubies_universal_itemViewBase");
        public RubyRushItemsruby_rush_rubies_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only records the root; because no named node is searched for, this view cannot fail
        /// verification in its constructor.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
