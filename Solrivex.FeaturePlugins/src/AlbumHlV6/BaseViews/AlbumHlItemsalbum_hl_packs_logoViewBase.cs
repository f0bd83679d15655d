/*
 * Wraps a scene subtree as a view node with no named descendants and no events: the constructor
 * takes Game, ContentManager and the bounding rectangle from the root, adds it as a child, and
 * InitializeComponent only stores it, so no lookup can fail here.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public class AlbumHlItemsalbum_hl_packs_logoViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		

		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		public AlbumHlItemsalbum_hl_packs_logoViewBase(Pulse.Scene.Node root):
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

		private void InitializeComponent(Pulse.Scene.Node root)
		{
			
			_root = root;
		
		}
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_logoViewBase");
	}
}
