/*
 * Binds a layout node as a popup view with close and support buttons, throwing
 * ViewVerificationException during construction if either node is missing. Clicks are logged and
 * forwarded as parameterless events, and Dispose detaches both handlers before the base disposes.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class DateSecondViewBase : Node
	{					
		protected ButtonNode _closeBtn;
		protected ButtonNode _supportBtn;
		public event System.Action CloseBtnClicked;
		public event System.Action SupportBtnClicked;
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("DateSecondViewBase");

		protected Node _root;

		/// <summary>
		/// The bounds are taken from root, and root becomes this node's child, before the buttons
		/// are found.
		/// </summary>
		public DateSecondViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both buttons are resolved before either handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_supportBtn = _root.BfSearch<ButtonNode>("SupportBtn");
			if (_supportBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _supportBtn");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_supportBtn.Clicked += OnSupportBtnClicked;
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
		/// An override that skips the base call drops both the log entry and the event.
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
		/// Logs the support click and forwards it only when a handler is attached.
		/// </summary>
		protected virtual void OnSupportBtnClicked()
		{
			Log.Info ("SupportBtnClicked");
			if (SupportBtnClicked != null)
			{
				SupportBtnClicked();
			}
		}
		
		/// <summary>
		/// Unhooks the close and support handlers before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_supportBtn != null)
			{
				_supportBtn.Clicked -= OnSupportBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
