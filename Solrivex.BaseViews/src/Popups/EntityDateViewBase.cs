/*
 * Wraps a loaded scene root as a node with no bound controls. The root's bounds are copied, the
 * root is attached as a child and stored in _root, and initialize and deinitialize only add trace
 * logging.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public class EntityDateViewBase : Node
	{					
		
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("EntityDateViewBase");

		protected Node _root;

		public EntityDateViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		private void InitializeComponent(Node root)
		{
			_root = root;
		}
		
			
		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");

			
			base.OnInitialize ();
		}
		
		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			
			base.OnDeinitialize ();
		}
		
			
	}
}
