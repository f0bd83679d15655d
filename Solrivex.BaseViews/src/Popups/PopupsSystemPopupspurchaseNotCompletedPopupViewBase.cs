/*
 * Wraps a loaded scene tree as a view node with a single button named closeBtn, whose Clicked is
 * republished as the closeBtnClicked event. A missing button throws ViewVerificationException
 * during construction. Each click is logged at Info level and then forwarded to subscribers.
 * Dispose removes the handler before disposing the base.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSystemPopupspurchaseNotCompletedPopupViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSystemPopupspurchaseNotCompletedPopupViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region CloseBtn
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		#endregion

		/// <summary>
		/// Raised after the click is logged. Without subscribers, nothing beyond the log entry
		/// happens.
		/// </summary>
		public event Action closeBtnClicked;

		/// <summary>
		/// Reuses root's Game, ContentManager and BoundingRect, adds root as a child, then resolves
		/// closeBtn from it.
		/// </summary>
		public PopupsSystemPopupspurchaseNotCompletedPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The subscription follows the null check, so a failed lookup throws before any handler is
		/// attached.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		
			_closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
			if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_closeBtn.Clicked += OncloseBtnClicked;
			
		}

		/// <summary>
		/// An override that skips this base call suppresses closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		/// <summary>
		/// The null check skips a closeBtn that was never found.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
