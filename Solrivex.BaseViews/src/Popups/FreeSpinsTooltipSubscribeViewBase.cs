/*
 * Wraps a prebuilt node tree as a child with matching bounds and resolves the "BoosterDuration"
 * and "MachineName" text nodes under it. Lookup stops with ViewVerificationException at the first
 * name not found. Both text nodes and the root itself are exposed read-only for callers to fill.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class FreeSpinsTooltipSubscribeViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _boosterDuration;
		protected BitmapTextNode _machineName;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeSpinsTooltipSubscribeViewBase");

		/// <summary>
		/// Returns the node passed to the constructor, which is a child of this view, not the view
		/// itself.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		public BitmapTextNode BoosterDuration
		{
			get { return _boosterDuration; }
		}
		public BitmapTextNode MachineName
		{
			get { return _machineName; }
		}

		public FreeSpinsTooltipSubscribeViewBase (Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		private void InitializeComponent(Node root)
		{
			_root = root;
			_boosterDuration = _root.BfSearch<BitmapTextNode>("BoosterDuration");
			if(_boosterDuration == null)
			{
				throw new ViewVerificationException("Can not find field _boosterDuration");
			}
			_machineName = _root.BfSearch<BitmapTextNode>("MachineName");
			if(_machineName == null)
			{
				throw new ViewVerificationException("Can not find field _machineName");
			}
		}
	}
}
