/*
 * Wraps an already built scene node in a Node of its own. The constructor copies the root's
 * bounding rectangle, adds the root as a child and stores it for SceneRoot. No named descendants
 * are looked up, so construction raises no ViewVerificationException, and the lifecycle overrides
 * only trace and call the base.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using reelengine;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_hot_reelsViewBase : Node
	{
		#region Setup

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_piggy_bank_break_hot_reelsViewBase");

		public Node SceneRoot { get { return _root; } }

		protected Node _root;

		public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_hot_reelsViewBase(Node root) : base(root.Game, root.ContentManager)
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

		#endregion
		#region Implementation

		private void InitializeComponent(Node root)
		{
			_root = root;

		}

		#endregion
	}
}
