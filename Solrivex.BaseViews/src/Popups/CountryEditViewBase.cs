/*
 * Turns a loaded layout node into a popup view with five buttons: close, cancel, confirm and a
 * down and up pair for changing country. The constructor copies the root's bounds, attaches the
 * root and binds each button by node name, throwing ViewVerificationException when one is absent.
 * Every click is logged at Info and re-raised as a parameterless event, so subscribers decide
 * which country is shown. Dispose detaches the same five handlers before the base disposes.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class CountryEditViewBase : Node
	{					
		/// <summary>
		/// Protected so derived views can use the buttons directly; each is set once in
		/// InitializeComponent and is non-null once construction succeeds.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected ButtonNode _changeCountryDownBtn;
		protected ButtonNode _changeCountryUpBtn;
		protected ButtonNode _cancelBtn;
		protected ButtonNode _confirmBtn;
		/// <summary>
		/// These events take no arguments, so a subscriber learns only which button was clicked.
		/// </summary>
		public event System.Action CloseBtnClicked;
		public event System.Action ChangeCountryDownBtnClicked;
		public event System.Action ChangeCountryUpBtnClicked;
		public event System.Action CancelBtnClicked;
		public event System.Action ConfirmBtnClicked;
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("CountryEditViewBase");

		protected Node _root;

		/// <summary>
		/// Bounds are copied and root attached before the buttons are looked up, so a missing
		/// button throws after root is already a child of this node.
		/// </summary>
		public CountryEditViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// All five lookups run before any subscription, so a failed lookup throws before a single
		/// handler is attached. The message names the field, not the node: a missing
		/// ChangeCountryUpBtn node reports _changeCountryUpBtn.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_changeCountryDownBtn = _root.BfSearch<ButtonNode>("ChangeCountryDownBtn");
			if (_changeCountryDownBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeCountryDownBtn");
			_changeCountryUpBtn = _root.BfSearch<ButtonNode>("ChangeCountryUpBtn");
			if (_changeCountryUpBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeCountryUpBtn");
			_cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn");
			if (_cancelBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
			_confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn");
			if (_confirmBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_changeCountryDownBtn.Clicked += OnChangeCountryDownBtnClicked;
			_changeCountryUpBtn.Clicked += OnChangeCountryUpBtnClicked;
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
		
			
		
		/// <summary>
		/// Handlers are virtual; an override that skips the base call loses both the log entry and
		/// the event.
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
		/// Down and up are raised as separate events, so stepping through the country list is left
		/// entirely to subscribers.
		/// </summary>
		protected virtual void OnChangeCountryDownBtnClicked()
		{
			Log.Info ("ChangeCountryDownBtnClicked");
			// Skips the raise when no handler is attached, which avoids a NullReferenceException.
			if (ChangeCountryDownBtnClicked != null)
			{
				ChangeCountryDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeCountryUpBtnClicked()
		{
			Log.Info ("ChangeCountryUpBtnClicked");
			if (ChangeCountryUpBtnClicked != null)
			{
				ChangeCountryUpBtnClicked();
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
		/// Each of the five buttons is unhooked on its own null check, so one missing button does
		/// not stop the others from being detached. Base disposal follows.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_changeCountryDownBtn != null)
			{
				_changeCountryDownBtn.Clicked -= OnChangeCountryDownBtnClicked;
			}
			if (_changeCountryUpBtn != null)
			{
				_changeCountryUpBtn.Clicked -= OnChangeCountryUpBtnClicked;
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
