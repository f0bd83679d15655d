/*
 * Wraps a single scene node with no named children. The constructor copies the node's bounds, adds
 * the node as a child and stores it for SceneRoot, and the lifecycle hooks log at trace level
 * before calling the base.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Machines;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Shared;
using Solrivex.Network;
using MetroLog;


namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicItemxmas_magic_chips_piggy_bank_break_level_popupViewBase: Node
	{
		protected Node _root;

		/// <summary>
		/// Use the property to access the SceneRoot.
		/// </summary>
		public Node SceneRoot => _root;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_piggy_bank_break_level_popupViewBase");

		/// <summary>
		/// The node passed in supplies Game and ContentManager to the base constructor, so it must
		/// be non-null before the body runs.
		/// </summary>
		public ChristmasMagicItemxmas_magic_chips_piggy_bank_break_level_popupViewBase(Node root): base(root.Game, root.ContentManager)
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
		/// Only the root is stored here; unlike views that bind named children, this step has no
		/// check that can throw.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
		}
	}
}
