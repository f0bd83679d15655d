/*
 * Wraps a given root node in a view. The constructor takes the root's Game and ContentManager,
 * copies its bounding rectangle, adds the root as a child and keeps it in _root, which SceneRoot
 * exposes. Initialization and deinitialization only log before deferring to Node.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Content;
using Pulse.Input;
using MetroLog;
using Pulse.Events;

#pragma warning disable 1591

using ButtonNode = Pulse.Scene.ButtonNode;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
public class HalloweenHlMapmap_0_bgViewBase : Node
{

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_0_bgViewBase");

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

        /// <summary>
        /// root must not be null, because root.Game and root.ContentManager are read before the
        /// base constructor runs.
        /// </summary>
        public HalloweenHlMapmap_0_bgViewBase(Node root): base(root.Game, root.ContentManager)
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
#pragma warning restore 1591
