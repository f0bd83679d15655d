/*
 * Wraps a scene subtree as a view node. The constructor adopts the root's bounding rectangle,
 * attaches the root as a child and then finds the text node named GStampCount, which it exposes
 * through a getter.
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
	public class PopupsPurchaseSuccessfulItemsStampViewBase: Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemsStampViewBase");        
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
		protected BitmapTextNode _gStampCount;
		public Pulse.Scene.BitmapTextNode GStampCount
		{
			get
			{
				return _gStampCount;
			}
		}
		public PopupsPurchaseSuccessfulItemsStampViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
			this.AddChild(root);            
			// Failure shows up here: a scene with no GStampCount text node makes the constructor
			// itself throw ViewVerificationException, so no half-built view is returned.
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
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			_gStampCount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("GStampCount");
            if (_gStampCount == null) throw new ViewVerificationException("Can not find field _gStampCount");
		}
	}
}
