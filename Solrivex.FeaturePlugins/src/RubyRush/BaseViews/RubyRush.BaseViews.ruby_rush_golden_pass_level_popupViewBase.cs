/*
 * Wraps a scene node as a view with no named child lookups, events or click handlers: the
 * constructor adds the given root as a child, copies its bounds and stores it so SceneRoot can
 * return it, and the lifecycle overrides only log before calling the base.
 */
#pragma warning disable 169
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;
using Autofac;
using Pulse;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{	
    public class RubyRushItemsruby_rush_golden_pass_level_popupViewBase : Node
	{
        //1/ variables
        //node configuration variables
		protected Node _root;

        //public properties
        public Node SceneRoot
        {
            get { return _root; }
        }

        //2/ constructor
        public RubyRushItemsruby_rush_golden_pass_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace ("Constructor", null);
            // The wrapper takes the root's bounding rectangle so it covers the same area as its
            // single child.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            // Only stores root in _root, so nothing in this step can throw.
            InitializeComponent(root);
        }

        //3/ virtuals
        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize", null);
            base.OnInitialize();
        }

        //possible usage:  set  _someNode.Visibility - to switch visibility, change position, disable node input, reset timeline variables, etc.
        protected override void OnDeinitialize()
        {
            Log.Trace ("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        //4/ initialization
        private void InitializeComponent(Node root)
		{
			_root = root;
		}
		

        //6/ logging
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_level_popupViewBase");
    }
}
