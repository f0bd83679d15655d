/*
 * Wraps a prebuilt scene node as a view with no named parts. The constructor assigns the root's
 * bounding rect to this view, adds the root as a child and stores it for SceneRoot.
 */
using Autofac;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlItemspuzzle_chips_logoViewBase : Node
	{
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger (nameof(PuzzleHlItemspuzzle_chips_logoViewBase));

		protected Node _root;

		public Node SceneRoot {
			get { return _root; }
		}

		public PuzzleHlItemspuzzle_chips_logoViewBase (Node root) :
			base (root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

		/// <summary>
		/// Only traces, then defers to the base Node lifecycle; OnDeinitialize does the same.
		/// </summary>
		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			base.OnDeinitialize ();
		}

		private void InitializeComponent (Node root)
		{
			this._root = root;
		}
	}
}
