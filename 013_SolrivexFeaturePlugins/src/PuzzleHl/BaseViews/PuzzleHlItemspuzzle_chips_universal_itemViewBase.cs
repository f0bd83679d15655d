using Autofac;
using Solrivex.Common.Localization;
using Solrivex.Common.Scene;
using Solrivex.Common.Screen;
using Solrivex.Common.View;
using Solrivex.Common.View.Bound;
using Solrivex.Common.View.Control;
using Solrivex.Common.View.Navigation;
using Solrivex.Common.Workspace;
using Solrivex.EImages;
using Solrivex.Features;
using Solrivex.Resources;
using Solrivex.ScenarioMachine;
using Solrivex.Scenes;
using Solrivex.Shapes;
using Solrivex.Workspace;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scenario;
using Pulse.Scene;
using Pulse.Scene.Fonts;
using Pulse.Scene.Images;
using Pulse.Screen;
using Pulse.Screens;
using Pulse.Time;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	/// <summary>
	/// Wraps a puzzle chips universal item scene; no named parts are looked up, so any scene is
	/// accepted.
	/// </summary>
	public class PuzzleHlItemspuzzle_chips_universal_itemViewBase : Node
	{
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger (nameof(PuzzleHlItemspuzzle_chips_universal_itemViewBase));

		protected Node _root;

		public Node SceneRoot {
			get { return _root; }
		}

		public PuzzleHlItemspuzzle_chips_universal_itemViewBase (Node root) :
			base (root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			// Bounds are copied from the scene root so the wrapper reports the same size as the
			// scene.
			BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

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

		/// <summary>
		/// Only stores the root; no named part is required, so this never throws.
		/// </summary>
		private void InitializeComponent (Node root)
		{
			this._root = root;
		}
	}
}
