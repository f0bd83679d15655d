/*
 * Wraps a loaded scene node as a view with no named parts. The constructor copies root's bounding
 * rectangle, adds root as a child and stores it as SceneRoot, and the lifecycle overrides only log
 * before deferring to the base Node. InitializeComponent only stores root and does no lookups, so
 * this class raises no ViewVerificationException itself.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Utils;
using Solrivex.Common.View;
using Solrivex.Common;
using Pulse.Events;
using Solrivex.Shared.Utils;
using Solrivex.Common.Analytics;
using MetroLog;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WordsItemswords_hl_bags_logoViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public WordsItemswords_hl_bags_logoViewBase(Node root)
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
		
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_logoViewBase");
	}
}
