/*
 * Wraps a prebuilt node tree as a child with matching bounds and exposes its "FreeSpinsCount" text
 * node read-only. If the text node is not found, construction fails with
 * ViewVerificationException. There are no events, so nothing needs unhooking on dispose.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class FreeSpinsViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _freeSpinsCount;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeSpinsViewBase");

		public BitmapTextNode FreeSpinsCount
		{
			get { return _freeSpinsCount; }
		}

		public FreeSpinsViewBase (Node root) : base(root.Game, root.ContentManager)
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
			_freeSpinsCount = _root.BfSearch<BitmapTextNode>("FreeSpinsCount");
			if(_freeSpinsCount == null)
			{
				throw new ViewVerificationException("Can not find field _freeSpinsCount");
			}
		}
	}
}
