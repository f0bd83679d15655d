/*
 * Wraps a scene subtree as a view node and binds two text nodes, days and value, found by name
 * under the root and exposed through read-only getters. The constructor copies the root's bounds,
 * attaches the root as a child and then runs the lookups, so both nodes must exist before the view
 * can be built.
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
	public class PopupsPurchaseSuccessfulItemscontest_booster_free_periodViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemscontest_booster_free_periodViewBase");        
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
		protected BitmapTextNode _days;
		public Pulse.Scene.BitmapTextNode Days
		{
			get
			{
				return _days;
			}
		}
		protected BitmapTextNode _value;
		public Pulse.Scene.BitmapTextNode Value
		{
			get
			{
				return _value;
			}
		}
		public PopupsPurchaseSuccessfulItemscontest_booster_free_periodViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
			this.AddChild(root);            
			this.InitializeComponent( root);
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
		/// Sets _root first, since SceneRoot returns null until this runs. A missing node throws
		/// ViewVerificationException, checked in the order days then value.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_days = _root.BfSearch<Pulse.Scene.BitmapTextNode>("days");
            if (_days == null) throw new ViewVerificationException("Can not find field _days");
			_value = _root.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_value == null) throw new ViewVerificationException("Can not find field _value");
		}
	}
}
