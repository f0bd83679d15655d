/*
 * Wraps a loaded scene root as a gender-choice popup. The constructor takes on the root's bounds,
 * attaches the root as a child, then finds six named buttons under it and hooks their Clicked
 * events. Each click goes through a virtual handler that logs it and re-raises it as a public
 * parameterless event for whoever holds the view. Dispose unhooks those handlers before the base
 * cleanup runs.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
	public partial class ChooseGenderViewBase : Node
	{					
		/// <summary>
		/// Filled once by InitializeComponent. A missing button aborts construction, so a fully
		/// built view holds all six.
		/// </summary>
		protected ButtonNode _chooseFemaleBtn;
		protected ButtonNode _chooseMaleBtn;
		protected ButtonNode _chooseOtherBtn;
		protected ButtonNode _closeBtn;
		protected ButtonNode _cancelBtn;
		protected ButtonNode _confirmBtn;
		public event System.Action ChooseFemaleBtnClicked;
		public event System.Action ChooseMaleBtnClicked;
		public event System.Action ChooseOtherBtnClicked;
		public event System.Action CloseBtnClicked;
		public event System.Action CancelBtnClicked;
		public event System.Action ConfirmBtnClicked;
		
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("ChooseGenderViewBase");

		protected Node _root;

		/// <summary>
		/// The root supplies the Game and ContentManager passed to the base constructor. The root
		/// is attached before the lookups run, so if a lookup throws, it has already been added as
		/// a child.
		/// </summary>
		public ChooseGenderViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Every lookup must succeed before any handler is attached. A missing name throws
		/// ViewVerificationException and leaves no button subscribed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_chooseFemaleBtn = _root.BfSearch<ButtonNode>("ChooseFemaleBtn");
			if (_chooseFemaleBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseFemaleBtn");
			_chooseMaleBtn = _root.BfSearch<ButtonNode>("ChooseMaleBtn");
			if (_chooseMaleBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseMaleBtn");
			_chooseOtherBtn = _root.BfSearch<ButtonNode>("ChooseOtherBtn");
			if (_chooseOtherBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chooseOtherBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_cancelBtn = _root.BfSearch<ButtonNode>("CancelBtn");
			if (_cancelBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cancelBtn");
			_confirmBtn = _root.BfSearch<ButtonNode>("ConfirmBtn");
			if (_confirmBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _confirmBtn");
			_chooseFemaleBtn.Clicked += OnChooseFemaleBtnClicked;
			_chooseMaleBtn.Clicked += OnChooseMaleBtnClicked;
			_chooseOtherBtn.Clicked += OnChooseOtherBtnClicked;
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
		
			
		
		/// <summary>
		/// An override that skips the base call also skips this log line and the public event.
		/// </summary>
		protected virtual void OnChooseFemaleBtnClicked()
		{
			Log.Info ("ChooseFemaleBtnClicked");
			if (ChooseFemaleBtnClicked != null)
			{
				ChooseFemaleBtnClicked();
			}
		}
		
		protected virtual void OnChooseMaleBtnClicked()
		{
			Log.Info ("ChooseMaleBtnClicked");
			if (ChooseMaleBtnClicked != null)
			{
				ChooseMaleBtnClicked();
			}
		}
		
		protected virtual void OnChooseOtherBtnClicked()
		{
			Log.Info ("ChooseOtherBtnClicked");
			if (ChooseOtherBtnClicked != null)
			{
				ChooseOtherBtnClicked();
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
		/// The null checks cover fields left unset when construction stopped at a missing button.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_chooseFemaleBtn != null)
			{
				_chooseFemaleBtn.Clicked -= OnChooseFemaleBtnClicked;
			}
			if (_chooseMaleBtn != null)
			{
				_chooseMaleBtn.Clicked -= OnChooseMaleBtnClicked;
			}
			if (_chooseOtherBtn != null)
			{
				_chooseOtherBtn.Clicked -= OnChooseOtherBtnClicked;
			}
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
