/*
 * Wraps a prebuilt scene subtree as the jackpot terms view: the constructor copies root's bounds,
 * attaches root as a child and stores it. No child lookups or events exist, and the lifecycle
 * overrides only add trace logs.
 */
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
	public class JackpotTermsViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;


		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("JackpotTermsViewBase");
		
		public JackpotTermsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
		}
	}
}
