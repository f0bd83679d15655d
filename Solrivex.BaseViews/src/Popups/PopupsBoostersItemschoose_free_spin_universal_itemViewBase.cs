/*
 * Holds a scene node built elsewhere inside a wrapper Node: the constructor takes the root's
 * bounding rectangle, attaches the root as a child and records it as SceneRoot. Initialize and
 * deinitialize log a trace, then run the base logic.
 */
namespace Solrivex.BaseViews.Popups {
	using Solrivex.BaseViews;
	using Solrivex.Common.View;
	using MetroLog;
	using Pulse;
	using Pulse.Components;
	using Pulse.Scene;
	using Pulse.Events;

	
	public class PopupsBoostersItemschoose_free_spin_universal_itemViewBase:Node {
		protected Node _root;
		public Node SceneRoot => this._root;
	
		private static readonly ILogger	 Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBoostersItemschoose_free_spin_universal_itemViewBase");
	
		public PopupsBoostersItemschoose_free_spin_universal_itemViewBase(Node root) : base( root.Game, root.ContentManager) {
			Log.Trace("Constructor");
	
			BoundingRect = root.BoundingRect;
			this.AddChild(root);	
			// _root is assigned here, so SceneRoot returns the wrapped root once the constructor
			// finishes.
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
			
		private void InitializeComponent(Node root) {
			this._root = root;
		}
	}
}
