/*
 * Wraps a loaded scene tree as a view node and exposes the text node named "count" through Count.
 * Construction fails with ViewVerificationException if that node is not found under the root.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSweepstakesV2Popupsmachine_free_spinsViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupsmachine_free_spinsViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region Count
		protected BitmapTextNode _count;
		public BitmapTextNode Count
		{
			get { return _count; }
		}
		#endregion

		/// <summary>
		/// Takes Game and ContentManager from root, copies its BoundingRect, attaches root as a
		/// child, then resolves named nodes. A null root throws before any of this runs.
		/// </summary>
		public PopupsSweepstakesV2Popupsmachine_free_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Stores root for SceneRoot, then looks up "count". A null result throws, so once
		/// construction completes Count is non-null unless a subclass overwrites _count.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		
			_count = _root.BfSearch<BitmapTextNode>("count");
			if(_count == null) throw new ViewVerificationException("Can not find field _count");
		}
	}
}
