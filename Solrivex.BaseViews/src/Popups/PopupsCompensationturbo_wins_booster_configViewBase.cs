/*
 * Wraps a scene subtree as a node without looking up any named children. The constructor copies
 * the root's bounds, adds the root as a child and stores it, so construction cannot fail on a
 * missing node, and no trigger methods or events are offered.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsCompensationturbo_wins_booster_configViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationturbo_wins_booster_configViewBase");

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Game and ContentManager are read from root before the body runs, so a null root throws
		/// here.
		/// </summary>
		public PopupsCompensationturbo_wins_booster_configViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
