/*
 * Wraps a supplied root scene node as a child, copying its bounding rectangle, then passes it to
 * InitializeComponent; the lifecycle overrides only log and defer to the base Node.
 */
using System;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node
	{
		public event System.Action spinBtnClicked;

		public BonusWheelFreeWheelViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Called after AddChild, so root is already attached here.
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

	}
}
