/*
 * Gives a prebuilt scene node a Node wrapper that uses the node's Game and ContentManager and
 * takes its BoundingRect. The wrapper holds the node both as a child and in _root, and SceneRoot
 * reads it back. Initialize and deinitialize only trace and then defer to the base class.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_hot_reelsViewBase : Node
	{
		/// <summary>
		/// Each class has one static logger, named by the class-name string and shared by all
		/// instances.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_hot_reelsViewBase");

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_hot_reelsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;

			this.AddChild(root);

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
