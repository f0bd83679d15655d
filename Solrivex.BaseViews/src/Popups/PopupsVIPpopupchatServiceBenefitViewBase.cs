/*
 * Wraps a loaded scene node as a popup view that has no named child nodes to find. The root is the
 * only child this class adds, and SceneRoot exposes it.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsVIPpopupchatServiceBenefitViewBase : Pulse.Scene.Node	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsVIPpopupchatServiceBenefitViewBase");
		
		
		
		
		protected Pulse.Scene.Node _root;

		public Pulse.Scene.Node SceneRoot
		{ 
			get => _root;
		}

		/// <summary>
		/// Game and ContentManager come from root, and root's BoundingRect is copied, so the
		/// wrapper has the same bounds as the node it wraps before that node is attached.
		/// </summary>
		public PopupsVIPpopupchatServiceBenefitViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
		}

		
	}
}
