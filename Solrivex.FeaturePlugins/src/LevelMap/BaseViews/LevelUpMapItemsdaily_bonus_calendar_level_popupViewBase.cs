/*
 * Wraps a loaded popup scene that has no named parts. The constructor copies the root's bounds,
 * adds the root as its sole child and keeps it for SceneRoot. InitializeComponent only stores the
 * root, so, unlike the views with Modes, there is no ViewVerificationException path. The lifecycle
 * overrides only trace.
 */
using Autofac;

using Solrivex.Network;
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;
using System.Reflection.Emit;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	public class LevelUpMapItemsdaily_bonus_calendar_level_popupViewBase : Node
	{

		protected Node _root;

		public Node SceneRoot { get { return _root; } }

		public LevelUpMapItemsdaily_bonus_calendar_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Node root)
		{
			_root = root;
		}
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsdaily_bonus_calendar_level_popupViewBase");
	}
}
