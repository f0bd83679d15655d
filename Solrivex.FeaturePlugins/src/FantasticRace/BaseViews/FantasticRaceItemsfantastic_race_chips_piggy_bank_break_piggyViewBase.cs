/*
 * Attaches one scene root as the only child of a wrapper Node sized to it, and exposes that root
 * through SceneRoot; no children are looked up and no events are sent.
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
	/// Wraps the piggy scene. It only attaches the root and exposes SceneRoot.
	/// </summary>
	public class FantasticRaceItemsfantastic_race_chips_piggy_bank_break_piggyViewBase : Node
	{
		#region Setup

		/// <summary>
		/// The logger is static and named after the class, so every instance shares it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_piggy_bank_break_piggyViewBase");

		public Node SceneRoot { get { return _root; } }

		protected Node _root;

		public FantasticRaceItemsfantastic_race_chips_piggy_bank_break_piggyViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// BoundingRect is copied first, so the wrapper has the root's size before the child is
			// added.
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
