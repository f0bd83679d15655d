/*
 * Puts a Node around a prebuilt scene node, sharing its Game and ContentManager and copying its
 * BoundingRect, then adds the node as a child and records it in _root for SceneRoot. The
 * initialize and deinitialize hooks write trace lines and leave everything else to the base.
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
	public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_piggyViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_piggyViewBase");

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Because root.Game is read in the base call, a null root fails before the body runs.
		/// </summary>
		public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_piggyViewBase(Node root) : base(root.Game, root.ContentManager)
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
