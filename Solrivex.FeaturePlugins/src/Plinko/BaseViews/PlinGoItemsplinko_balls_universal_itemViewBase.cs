/*
 * Wraps a prebuilt scene node as a view with no named elements. The constructor takes the node's
 * bounds, adds it as a child and stores it for SceneRoot. The lifecycle overrides only log and
 * then call the Node versions.
 */
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Common.Util;
using Autofac;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{ 
    public class PlinGoItemsplinko_balls_universal_itemViewBase : Node
    {
		protected Node _root;
	
		public Node SceneRoot {
			get { return _root; }
		}
	
	
		public PlinGoItemsplinko_balls_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			

			base.OnInitialize();
		}
	
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			
			
			
			base.OnDeinitialize();
		}
	

		
		/// <summary>
		/// There are no lookups here, so this constructor never throws ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoItemsplinko_balls_universal_itemViewBase");
    }
} // namespace
