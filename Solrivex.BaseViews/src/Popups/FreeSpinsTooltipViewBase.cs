/*
 * Wraps a prebuilt node tree as a child with matching bounds and resolves one text node,
 * "MachineName", beneath it. If that node is absent the constructor throws
 * ViewVerificationException. The root and the text node are exposed read-only.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class FreeSpinsTooltipViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _machineName;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeSpinsTooltipViewBase");

		/// <summary>
		/// This is the wrapped child passed in, not this view.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		public BitmapTextNode MachineName
		{
			get { return _machineName; }
		}

		public FreeSpinsTooltipViewBase (Node root) : base(root.Game, root.ContentManager)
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
			_machineName = _root.BfSearch<BitmapTextNode>("MachineName");
			if(_machineName == null)
			{
				throw new ViewVerificationException("Can not find field _machineName");
			}
		}
	}
}
