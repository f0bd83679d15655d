/*
 * Wraps a scene node that was built elsewhere in a Node of its own. The constructor builds the
 * base from the node's Game and ContentManager, copies its BoundingRect, adds the node as a child
 * and stores it in _root, which SceneRoot returns. The lifecycle overrides only write trace lines
 * and call the base.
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
	public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_gWheels_itemViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_gWheels_itemViewBase");

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// root must not be null, because root.Game is read for the base call before the body runs.
		/// </summary>
		public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_gWheels_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
