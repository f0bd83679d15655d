/*
 * Wraps a scene subtree as a view node and binds the text nodes value and days, found by name
 * under the root and exposed through getters. The constructor copies the root's bounds, attaches
 * the root and then looks the nodes up.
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
	public class PopupsPurchaseSuccessfulItemsmachine_free_spins_free_periodViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsmachine_free_spins_free_periodViewBase");        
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
		protected BitmapTextNode _value;
		public Pulse.Scene.BitmapTextNode Value
		{
			get
			{
				return _value;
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
		public PopupsPurchaseSuccessfulItemsmachine_free_spins_free_periodViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// A missing name throws ViewVerificationException out of the constructor, with value
		/// checked before days. As a result, both getters are non-null on any constructed instance.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_value = _root.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_value == null) throw new ViewVerificationException("Can not find field _value");
			_days = _root.BfSearch<Pulse.Scene.BitmapTextNode>("days");
            if (_days == null) throw new ViewVerificationException("Can not find field _days");
		}
	}
}
