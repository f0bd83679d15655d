/*
 * Turns a loaded layout node into a popup view with three buttons, two for scrolling and one for
 * closing. Construction copies the root's bounds, attaches the root and binds each button by node
 * name, throwing ViewVerificationException if one is missing. Clicks are logged and forwarded as
 * parameterless events, and Dispose removes the handlers before the base disposes.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class CustomPersonalOfferFreeViewBase : Node
	{					
		/// <summary>
		/// Each field is the node name with a leading underscore and a lowercased first letter, so
		/// the ScrollingRightBtn node becomes _scrollingRightBtn.
		/// </summary>
		protected ButtonNode _scrollingRightBtn;
		protected ButtonNode _scrollingLeftBtn;
		protected ButtonNode _closeBtn;
		public event System.Action ScrollingRightBtnClicked;
		public event System.Action ScrollingLeftBtnClicked;
		public event System.Action CloseBtnClicked;
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("CustomPersonalOfferFreeViewBase");

		protected Node _root;

		public CustomPersonalOfferFreeViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// All three lookups run before any subscription, so a missing node throws with no handler
		/// attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
			if (_scrollingRightBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingRightBtn");
			_scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
			if (_scrollingLeftBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _scrollingLeftBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
			_scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}
		
			
		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");

			
			base.OnInitialize ();
		}
		
		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			
			base.OnDeinitialize ();
		}
		
			
		
		/// <summary>
		/// The right and left scroll buttons raise separate events and carry no index or position;
		/// subscribers must track where the scroll is.
		/// </summary>
		protected virtual void OnScrollingRightBtnClicked()
		{
			Log.Info ("ScrollingRightBtnClicked");
			if (ScrollingRightBtnClicked != null)
			{
				ScrollingRightBtnClicked();
			}
		}
		
		protected virtual void OnScrollingLeftBtnClicked()
		{
			Log.Info ("ScrollingLeftBtnClicked");
			if (ScrollingLeftBtnClicked != null)
			{
				ScrollingLeftBtnClicked();
			}
		}
		
		/// <summary>
		/// Close is logged and raised like the scroll buttons; this class neither hides nor
		/// disposes itself when it is clicked.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// Detaches the scroll and close handlers before base disposal; unassigned buttons are
		/// skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_scrollingRightBtn != null)
			{
				_scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
			}
			if (_scrollingLeftBtn != null)
			{
				_scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
