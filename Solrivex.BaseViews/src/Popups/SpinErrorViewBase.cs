using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base implementation of SpinErrorViewBase view.
	/// </summary>
	public class SpinErrorViewBase : Node
	{
		#region Fields, Properties, Events

		/// <summary>
		/// Default logger for this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SpinErrorViewBase>();

		/// <summary>
		/// Root view component.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Component _supportBtn initialized at [SupportBtn].
		/// </summary>
		protected ButtonNode _supportBtn;
		/// <summary>
		/// Component _keepPlayingBtn initialized at [KeepPlayingBtn].
		/// </summary>
		protected ButtonNode _keepPlayingBtn;
		/// <summary>
		/// Component _btnName initialized at [KeepPlayingBtn/BtnName].
		/// </summary>
		protected BitmapTextNode _btnName;
		/// <summary>
		/// Component _closeBtn initialized at [CloseBtn].
		/// </summary>
		protected ButtonNode _closeBtn;

		/// <summary>
		/// Event fired on supportBtn button click.
		/// </summary>
		public event Action SupportBtnClicked;
		/// <summary>
		/// Event fired on keepPlayingBtn button click.
		/// </summary>
		public event Action KeepPlayingBtnClicked;
		/// <summary>
		/// Event fired on closeBtn button click.
		/// </summary>
		public event Action CloseBtnClicked;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Solrivex.BaseViews.Popups.SpinErrorViewBase"/> class.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		public SpinErrorViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Root.Game and root.ContentManager are read in the base call, so a null root fails
			// there, before this trace is written.
			Log.Trace("Constructor");

			// The wrapper takes the root's bounds so it occupies the same area as the scene tree
			// it hosts.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups, so it is already a child if a lookup below
			// throws.
			AddChild(root);
			// Throws ViewVerificationException when SupportBtn, KeepPlayingBtn, its BtnName or
			// CloseBtn is missing. BtnName is searched only under KeepPlayingBtn.
			InitializeComponent(root);
		}

		#endregion

		#region Node methods

		/// <see cref="Node.OnInitialize"/>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <see cref="Node.OnDeinitialize"/>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Initialize view components and events.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_supportBtn = _root.BfSearch<ButtonNode>("SupportBtn");
			if (_supportBtn == null)
			{
				throw new ViewVerificationException("Can not find field _supportBtn");
			}
			
			_keepPlayingBtn = _root.BfSearch<ButtonNode>("KeepPlayingBtn");
			if (_keepPlayingBtn == null)
			{
				throw new ViewVerificationException("Can not find field _keepPlayingBtn");
			}
			
			_btnName = _keepPlayingBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
			{
				throw new ViewVerificationException("Can not find field _btnName");
			}
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			

			_supportBtn.Clicked += OnSupportBtnClicked;
			_keepPlayingBtn.Clicked += OnKeepPlayingBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Fire supportBtn event.
		/// </summary>
		protected virtual void OnSupportBtnClicked()
		{
			Log.Info("SupportBtnClicked");
			// The event is raised only when a subscriber exists. An override that skips this base
			// method raises nothing.
			if (SupportBtnClicked != null)
			{
				SupportBtnClicked();
			}
		}
		/// <summary>
		/// Fire keepPlayingBtn event.
		/// </summary>
		protected virtual void OnKeepPlayingBtnClicked()
		{
			Log.Info("KeepPlayingBtnClicked");
			if (KeepPlayingBtnClicked != null)
			{
				KeepPlayingBtnClicked();
			}
		}
		/// <summary>
		/// Fire closeBtn event.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		#endregion

		#region Event handlers

		/// <see cref="Node.Dispose(bool)"/>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			// A field can still be null if a lookup failed during construction, so each
			// unsubscribe is guarded.
			if (_supportBtn != null)
			{
				_supportBtn.Clicked -= OnSupportBtnClicked;
			}
			if (_keepPlayingBtn != null)
			{
				_keepPlayingBtn.Clicked -= OnKeepPlayingBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			
			// Handlers are detached before the base dispose, so the buttons stop calling into this
			// view.
			base.Dispose(disposing);
		}			

		#endregion
	}
}
