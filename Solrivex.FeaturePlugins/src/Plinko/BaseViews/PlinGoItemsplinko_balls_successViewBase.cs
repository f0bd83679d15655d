/*
 * Wraps a prebuilt scene node as a view. The constructor takes the node's bounds, adds it as a
 * child and finds the BitmapTextNode named ballsCount beneath it, and both are exposed through
 * read-only properties. The lifecycle overrides only log and then call the Node versions.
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
    public class PlinGoItemsplinko_balls_successViewBase : Node
    {
		protected Node _root;
		protected BitmapTextNode _ballsCount;
	
		public Node SceneRoot {
			get { return _root; }
		}
		public BitmapTextNode BallsCount {
			get { return _ballsCount; }
		}
	
	
		public PlinGoItemsplinko_balls_successViewBase(Node root) : base(root.Game, root.ContentManager) {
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
		/// Runs from the constructor after AddChild, so a missing ballsCount throws
		/// ViewVerificationException with root already attached.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._ballsCount = _root.BfSearch<BitmapTextNode>("ballsCount");
			if (_ballsCount == null)
				throw new ViewVerificationException ("Can not find field _ballsCount");
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoItemsplinko_balls_successViewBase");
    }
} // namespace
