/*
 * Hosts a scene subtree as a view node with no named children bound. Construction copies the
 * root's bounds, adds the root as a child and stores it so SceneRoot can return it.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;
namespace Solrivex.BaseViews.Popups
{
	public class PopupsPurchaseSuccessfulItemsturbo_wins_booster_configViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsturbo_wins_booster_configViewBase");        
		protected Node _root;
		///<summary>
		/// root of the scene
		///</summary>
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		public PopupsPurchaseSuccessfulItemsturbo_wins_booster_configViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
			this.AddChild(root);            
			this.InitializeComponent( root);
		}
		/// <summary>
		/// The lifecycle overrides only add trace logging and forward to the base Node, leaving its
		/// initialize and deinitialize behaviour unchanged.
		/// </summary>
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
