/*
 * Wraps a scene node that was built elsewhere in a Node that shares its game and content manager.
 * The wrapper takes the node's bounds and adds the node as its child, and SceneRoot returns that
 * node. Lifecycle hooks only log, then defer to the base class.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
#pragma warning disable 0108, 0114
	public class CandylandMagicFeaturesItemsmap_2_item_3ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicFeaturesItemsmap_2_item_3ViewBase");
		
		protected Node _root;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		/// <summary>
		/// The root must not be null, because its Game and ContentManager are read for the base
		/// constructor before any other step. Its bounds are copied before it is added as a child.
		/// </summary>
		public CandylandMagicFeaturesItemsmap_2_item_3ViewBase(Node root) : base(root.Game, root.ContentManager)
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
#pragma warning restore 0108, 0114


}
