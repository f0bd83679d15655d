/*
 * Wraps a loaded scene root as a popup whose only control is a close button. The root is attached
 * as a child with its bounds, and the button found by name is hooked. Each click is logged and
 * re-raised as CloseBtnClicked until Dispose unhooks it.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class ComingSoonMovieViewBase : Node
	{					
		protected ButtonNode _closeBtn;
		public event System.Action CloseBtnClicked;

		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("ComingSoonMovieViewBase");

		protected Node _root;

		public ComingSoonMovieViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// A root without the close button makes construction fail with ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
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
		
			
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
