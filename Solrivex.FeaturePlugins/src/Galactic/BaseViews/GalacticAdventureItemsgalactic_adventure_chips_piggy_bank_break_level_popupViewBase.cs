/*
 * Holds a prebuilt scene node as its wrapped child. The base Node is built from that node's Game
 * and ContentManager, its BoundingRect is copied across, and _root keeps the node for SceneRoot.
 * Nothing is looked up inside the node and no events are sent.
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
	public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_level_popupViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_level_popupViewBase");

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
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

		/// <summary>
		/// Only records root. With no named lookups, nothing in this class raises
		/// ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
		}

		
	}
}
