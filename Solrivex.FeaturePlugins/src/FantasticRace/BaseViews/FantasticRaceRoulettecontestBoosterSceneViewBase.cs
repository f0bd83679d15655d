/*
 * Wraps a loaded booster scene node and finds its "winText" bitmap text node by breadth-first
 * search. If that node is missing, construction throws ViewVerificationException. The class has no
 * events or state-machine methods; callers reach the text through WinText.
 */
using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceRoulettecontestBoosterSceneViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _winText;
		
		public Node SceneRoot { get { return _root; } }
		public BitmapTextNode WinText { get { return _winText; } }
		
		
		public FantasticRaceRoulettecontestBoosterSceneViewBase(Node root) : base(root.Game, root.ContentManager)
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

		/// <summary>
		/// winText is searched for directly under the root, since this scene has no "modes"
		/// container.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			/* Find and create necessary fields from loaded view */
			_root = root;
			_winText = _root.BfSearch<BitmapTextNode>("winText");
			if (_winText == null)
				throw new ViewVerificationException("Can not find field _winText");
		}
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceRoulettecontestBoosterSceneViewBase");
	}
}
