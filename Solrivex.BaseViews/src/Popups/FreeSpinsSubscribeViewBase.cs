/*
 * Wraps a prebuilt node tree as a child with matching bounds and resolves the "DaysCount" and
 * "FreeSpinsCount" text nodes under it, throwing ViewVerificationException if either is absent.
 * There are no public accessors, events or Dispose override, so only subclasses can reach the two
 * text fields.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class FreeSpinsSubscribeViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _daysCount;
		protected BitmapTextNode _freeSpinsCount;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeSpinsSubscribeViewBase");

		public FreeSpinsSubscribeViewBase (Node root) : base(root.Game, root.ContentManager)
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
			_daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
			if(_daysCount == null)
			{
				throw new ViewVerificationException("Can not find field _daysCount");
			}
			_freeSpinsCount = _root.BfSearch<BitmapTextNode>("FreeSpinsCount");
			if(_freeSpinsCount == null)
			{
				throw new ViewVerificationException("Can not find field _freeSpinsCount");
			}
		}
	}
}
