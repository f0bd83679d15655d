/*
 * Wraps a loaded scene root as a node with no controls to bind. It copies the root's bounds,
 * attaches the root as a child and keeps it in _root for subclasses. Initialize and deinitialize
 * add only trace logging.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public class CountryEditItemViewBase : Node
	{					
		
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("CountryEditItemViewBase");

		protected Node _root;

		public CountryEditItemViewBase(Node root) : base(root.Game, root.ContentManager)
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
