/*
 * Wraps a loaded scene node as this view's only child, copies its bounds, and exposes it as
 * SceneRoot. It performs no lookups, so construction does not fail on scene content.
 */
using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceRoulettepassSceneViewBase : Node
	{
		protected Node _root;
		
		public Node SceneRoot { get { return _root; } }
		
		
		public FantasticRaceRoulettepassSceneViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Only the root is stored; there are no named nodes to verify or events to wire.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			/* Find and create necessary fields from loaded view */
			_root = root;
		}
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceRoulettepassSceneViewBase");
	}
}
