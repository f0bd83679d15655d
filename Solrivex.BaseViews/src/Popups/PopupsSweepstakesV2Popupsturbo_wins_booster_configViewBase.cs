/*
 * Wraps a loaded scene tree as a view node that exposes only its root through SceneRoot. No named
 * child nodes are resolved, so construction cannot fail on a missing node.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSweepstakesV2Popupsturbo_wins_booster_configViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupsturbo_wins_booster_configViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		/// <summary>
		/// Copies root's Game, ContentManager and BoundingRect, then adds root as a child.
		/// </summary>
		public PopupsSweepstakesV2Popupsturbo_wins_booster_configViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// With no lookups to do, this only keeps root so that SceneRoot returns it.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		}
	}
}
