/*
 * Adds the given root node as a child of this node, copying the root's bounds and its Game and
 * ContentManager. Only the root is stored, with no named lookups or click events.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public class personalHostBenefitViewBase : Node
	{
		protected Node _root;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("personalHostBenefitViewBase");

		public personalHostBenefitViewBase(Node root)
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

		/// <summary>
		/// Only stores the root, so unlike the other views construction cannot throw
		/// ViewVerificationException here.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
		}
	}
}
