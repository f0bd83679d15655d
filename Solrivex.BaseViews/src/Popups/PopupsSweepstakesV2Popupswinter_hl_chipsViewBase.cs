/*
 * Wraps a loaded scene tree as a view node and exposes the text node named "amount" through
 * Amount. Construction throws ViewVerificationException if that node cannot be found.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSweepstakesV2Popupswinter_hl_chipsViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupswinter_hl_chipsViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region Amount
		protected BitmapTextNode _amount;
		public BitmapTextNode Amount
		{
			get { return _amount; }
		}
		#endregion

		/// <summary>
		/// Builds on root's Game and ContentManager, copies its BoundingRect, adds root as a child
		/// and then resolves the "amount" node from it.
		/// </summary>
		public PopupsSweepstakesV2Popupswinter_hl_chipsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// A null lookup result throws, so Amount is non-null after construction unless a subclass
		/// reassigns _amount.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
		}
	}
}
