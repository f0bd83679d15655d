/*
 * Wraps a loaded scene root as a question popup with two numbered answer buttons and a close
 * button. The constructor takes on the root's bounds, adds the root as a child and hooks the three
 * buttons it finds by name. Each click is logged and re-raised as a public event through a virtual
 * handler, and Dispose unhooks the handlers before the base cleanup.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class DynamicQuestionViewBase : Node
	{					
		/// <summary>
		/// Button_1 and Button_0 are bound only by these node names; nothing here gives either
		/// answer a meaning.
		/// </summary>
		protected ButtonNode _button_1;
		protected ButtonNode _button_0;
		protected ButtonNode _closeBtn;
		public event System.Action Button_1Clicked;
		public event System.Action Button_0Clicked;
		public event System.Action CloseBtnClicked;
		
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("DynamicQuestionViewBase");

		protected Node _root;

		public DynamicQuestionViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		private void InitializeComponent(Node root)
		{
			_root = root;
			_button_1 = _root.BfSearch<ButtonNode>("Button_1");
			if (_button_1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _button_1");
			_button_0 = _root.BfSearch<ButtonNode>("Button_0");
			if (_button_0 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _button_0");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_button_1.Clicked += OnButton_1Clicked;
			_button_0.Clicked += OnButton_0Clicked;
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
		
			
		
		protected virtual void OnButton_1Clicked()
		{
			Log.Info ("Button_1Clicked");
			if (Button_1Clicked != null)
			{
				Button_1Clicked();
			}
		}
		
		protected virtual void OnButton_0Clicked()
		{
			Log.Info ("Button_0Clicked");
			if (Button_0Clicked != null)
			{
				Button_0Clicked();
			}
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// The null checks guard buttons left unset when a lookup threw during construction.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_button_1 != null)
			{
				_button_1.Clicked -= OnButton_1Clicked;
			}
			if (_button_0 != null)
			{
				_button_0.Clicked -= OnButton_0Clicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
