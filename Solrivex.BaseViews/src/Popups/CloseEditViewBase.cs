/*
 * Wraps a loaded scene root as a popup with close, cancel and confirm buttons. The constructor
 * takes on the root's bounds, adds the root as a child and hooks the three buttons it finds by
 * name. Clicks pass through virtual handlers that log them and raise matching public events, and
 * Dispose unhooks those handlers.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class CloseEditViewBase : Node
	{					
		protected ButtonNode _closeBtn;
		protected ButtonNode _cancelBtn;
		protected ButtonNode _confirmBtn;
		public event System.Action CloseBtnClicked;
		public event System.Action CancelBtnClicked;
		public event System.Action ConfirmBtnClicked;
		
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("CloseEditViewBase");

		protected Node _root;

		public CloseEditViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// All three lookups run before any subscription, so a missing name throws
		/// ViewVerificationException with no handler attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn");
			if (_cancelBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
			_confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn");
			if (_confirmBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_cancelBtn.Clicked += OnCancelBtnClicked;
			_confirmBtn.Clicked += OnConfirmBtnClicked;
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
		
		protected virtual void OnCancelBtnClicked()
		{
			Log.Info ("CancelBtnClicked");
			if (CancelBtnClicked != null)
			{
				CancelBtnClicked();
			}
		}
		
		protected virtual void OnConfirmBtnClicked()
		{
			Log.Info ("ConfirmBtnClicked");
			if (ConfirmBtnClicked != null)
			{
				ConfirmBtnClicked();
			}
		}
		
		/// <summary>
		/// Each button is null-checked because a failed lookup leaves that button and every later
		/// one unset.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_cancelBtn != null)
			{
				_cancelBtn.Clicked -= OnCancelBtnClicked;
			}
			if (_confirmBtn != null)
			{
				_confirmBtn.Clicked -= OnConfirmBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
