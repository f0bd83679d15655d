/*
 * Wraps a loaded scene root in a node that takes the root's Game, ContentManager and BoundingRect,
 * adds the root as a child and exposes it as SceneRoot.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Autofac;
using Pulse.Content;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public class HalloweenHlMapmap_1_bgViewBase : Node
	{

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapmap_1_bgViewBase");

		protected Node _root;
		public Node SceneRoot => _root;

		/// <summary>
		/// root must be non-null, because its members are read in the base call.
		/// </summary>
		public HalloweenHlMapmap_1_bgViewBase(Node root) : base(root.Game, root.ContentManager)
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
