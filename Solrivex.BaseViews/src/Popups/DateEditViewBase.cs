/*
 * Presents a popup view built from a layout node with nine buttons: close, cancel, confirm, and a
 * down and up pair for each of month, day and year. The constructor copies the root's bounds,
 * attaches the root and binds every button by node name, failing with ViewVerificationException at
 * the first one absent. Each click is logged at Info and re-raised as a parameterless event, so
 * the date value and its limits are kept by subscribers. Dispose unhooks all nine handlers before
 * the base disposes.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class DateEditViewBase : Node
	{					
		/// <summary>
		/// Lookup, subscription and unhooking all use this declaration order: close, then month,
		/// day and year down, then year, day and month up, then cancel and confirm.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected ButtonNode _changeMonthDownBtn;
		protected ButtonNode _changeDayDownBtn;
		protected ButtonNode _changeYearDownBtn;
		protected ButtonNode _changeYearUpBtn;
		protected ButtonNode _changeDayUpBtn;
		protected ButtonNode _changeMonthUpBtn;
		protected ButtonNode _cancelBtn;
		protected ButtonNode _confirmBtn;
		/// <summary>
		/// Each event is the node name plus Clicked, and each handler is On plus the event name;
		/// ChangeDayUpBtn, for example, gives ChangeDayUpBtnClicked and OnChangeDayUpBtnClicked.
		/// </summary>
		public event System.Action CloseBtnClicked;
		public event System.Action ChangeMonthDownBtnClicked;
		public event System.Action ChangeDayDownBtnClicked;
		public event System.Action ChangeYearDownBtnClicked;
		public event System.Action ChangeYearUpBtnClicked;
		public event System.Action ChangeDayUpBtnClicked;
		public event System.Action ChangeMonthUpBtnClicked;
		public event System.Action CancelBtnClicked;
		public event System.Action ConfirmBtnClicked;
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("DateEditViewBase");

		/// <summary>
		/// Kept after construction so derived views can reach other nodes of the same layout.
		/// </summary>
		protected Node _root;

		public DateEditViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Lookups stop at the first missing button in declaration order. If both ChangeDayDownBtn
		/// and ChangeDayUpBtn are absent, only _changeDayDownBtn is reported. No handler is
		/// attached until all nine are found.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_changeMonthDownBtn = _root.BfSearch<ButtonNode>("ChangeMonthDownBtn");
			if (_changeMonthDownBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeMonthDownBtn");
			_changeDayDownBtn = _root.BfSearch<ButtonNode>("ChangeDayDownBtn");
			if (_changeDayDownBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeDayDownBtn");
			_changeYearDownBtn = _root.BfSearch<ButtonNode>("ChangeYearDownBtn");
			if (_changeYearDownBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeYearDownBtn");
			_changeYearUpBtn = _root.BfSearch<ButtonNode>("ChangeYearUpBtn");
			if (_changeYearUpBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeYearUpBtn");
			_changeDayUpBtn = _root.BfSearch<ButtonNode>("ChangeDayUpBtn");
			if (_changeDayUpBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeDayUpBtn");
			_changeMonthUpBtn = _root.BfSearch<ButtonNode>("ChangeMonthUpBtn");
			if (_changeMonthUpBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _changeMonthUpBtn");
			_cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn");
			if (_cancelBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
			_confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn");
			if (_confirmBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_changeMonthDownBtn.Clicked += OnChangeMonthDownBtnClicked;
			_changeDayDownBtn.Clicked += OnChangeDayDownBtnClicked;
			_changeYearDownBtn.Clicked += OnChangeYearDownBtnClicked;
			_changeYearUpBtn.Clicked += OnChangeYearUpBtnClicked;
			_changeDayUpBtn.Clicked += OnChangeDayUpBtnClicked;
			_changeMonthUpBtn.Clicked += OnChangeMonthUpBtnClicked;
			_cancelBtn.Clicked += OnCancelBtnClicked;
			_confirmBtn.Clicked += OnConfirmBtnClicked;
		}
		
			
		/// <summary>
		/// The lifecycle hooks only add a Trace entry before delegating to the base.
		/// </summary>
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
		/// Close, cancel and confirm raise separate events; this base class neither closes the view
		/// nor applies an edit for any of them.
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
		/// Day, month and year each have their own down and up events, six in all. The events carry
		/// no value, so stepping and range checks are left to subscribers.
		/// </summary>
		protected virtual void OnChangeMonthDownBtnClicked()
		{
			Log.Info ("ChangeMonthDownBtnClicked");
			// Raising with no subscribers would throw, so the event is raised only when a handler
			// exists.
			if (ChangeMonthDownBtnClicked != null)
			{
				ChangeMonthDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeDayDownBtnClicked()
		{
			Log.Info ("ChangeDayDownBtnClicked");
			if (ChangeDayDownBtnClicked != null)
			{
				ChangeDayDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeYearDownBtnClicked()
		{
			Log.Info ("ChangeYearDownBtnClicked");
			if (ChangeYearDownBtnClicked != null)
			{
				ChangeYearDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeYearUpBtnClicked()
		{
			Log.Info ("ChangeYearUpBtnClicked");
			if (ChangeYearUpBtnClicked != null)
			{
				ChangeYearUpBtnClicked();
			}
		}
		
		protected virtual void OnChangeDayUpBtnClicked()
		{
			Log.Info ("ChangeDayUpBtnClicked");
			if (ChangeDayUpBtnClicked != null)
			{
				ChangeDayUpBtnClicked();
			}
		}
		
		protected virtual void OnChangeMonthUpBtnClicked()
		{
			Log.Info ("ChangeMonthUpBtnClicked");
			if (ChangeMonthUpBtnClicked != null)
			{
				ChangeMonthUpBtnClicked();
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
		/// Removes all nine handlers before base disposal, each guarded against a null button. A
		/// button added to this view also needs a matching unhook here, or the view stays reachable
		/// through that button's Clicked event.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			// Logged at Trace level, matching the lifecycle hooks.
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_changeMonthDownBtn != null)
			{
				_changeMonthDownBtn.Clicked -= OnChangeMonthDownBtnClicked;
			}
			if (_changeDayDownBtn != null)
			{
				_changeDayDownBtn.Clicked -= OnChangeDayDownBtnClicked;
			}
			if (_changeYearDownBtn != null)
			{
				_changeYearDownBtn.Clicked -= OnChangeYearDownBtnClicked;
			}
			if (_changeYearUpBtn != null)
			{
				_changeYearUpBtn.Clicked -= OnChangeYearUpBtnClicked;
			}
			if (_changeDayUpBtn != null)
			{
				_changeDayUpBtn.Clicked -= OnChangeDayUpBtnClicked;
			}
			if (_changeMonthUpBtn != null)
			{
				_changeMonthUpBtn.Clicked -= OnChangeMonthUpBtnClicked;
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
