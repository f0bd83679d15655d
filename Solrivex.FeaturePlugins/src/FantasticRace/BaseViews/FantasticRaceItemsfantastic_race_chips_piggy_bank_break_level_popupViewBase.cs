/*
 * Wraps a loaded scene root in a Node of the same size and keeps a reference to it, with trace
 * logging on construction and on the lifecycle hooks; the base Node does the rest.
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
	/// <summary>
	/// Wraps the level popup scene and gives only SceneRoot. It has no named children and no
	/// events.
	/// </summary>
	public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_level_popupViewBase : Node
	{
		#region Setup

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_piggy_bank_break_level_popupViewBase");

		public Node SceneRoot { get { return _root; } }

		protected Node _root;

		/// <summary>
		/// The base call reads root.Game and root.ContentManager, so a null root throws a
		/// NullReferenceException before the body runs.
		/// </summary>
		public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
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

		/// <summary>
		/// This runs after AddChild, so SceneRoot is still null while the root is being attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

		}

		#endregion
	}
}
