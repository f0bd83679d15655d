/*
 * Wraps a loaded popup scene with no named parts. The constructor copies the root's bounds, adds
 * the root as its only child and keeps it for SceneRoot. No lookup is made, so construction has no
 * ViewVerificationException path. The lifecycle overrides only add trace lines.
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
	public class LevelUpMapItemsexperience_booster_level_popupViewBase : Node
	{

		protected Node _root;

		public Node SceneRoot { get { return _root; } }

		public LevelUpMapItemsexperience_booster_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsexperience_booster_level_popupViewBase");
	}
}
