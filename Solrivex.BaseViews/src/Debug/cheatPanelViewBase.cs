/*
 * Wraps a scene root as a view node with six buttons: RightBtn, LeftBtn, ApplyBtn, SaveBtn,
 * CloseBtn and LoadBtn. The constructor attaches the root, resolves each button or throws
 * ViewVerificationException, and subscribes a virtual handler per button. Each handler logs the
 * click at Info level, then raises the matching public event if it has listeners. Dispose
 * unsubscribes all six handlers before the base node is disposed.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is cheatPanelView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class cheatPanelViewBase : Node
	{
		/// <summary>
		/// These are set once in InitializeComponent and read by Dispose for unsubscription.
		/// </summary>
		protected ButtonNode _rightBtn;
		protected ButtonNode _leftBtn;
		protected ButtonNode _applyBtn;
		protected ButtonNode _saveBtn;
		protected ButtonNode _closeBtn;
		protected ButtonNode _loadBtn;
		public event System.Action RightBtnClicked;
		public event System.Action LeftBtnClicked;
		public event System.Action ApplyBtnClicked;
		public event System.Action SaveBtnClicked;
		public event System.Action CloseBtnClicked;
		public event System.Action LoadBtnClicked;

		#region private
		private static readonly ILogger Log;
		static cheatPanelViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("cheatPanelViewBase");
		}
		#endregion // private

		protected Node _root;

		public cheatPanelViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Lookups run in field order, right through load, and all precede subscription. For
		/// example, a missing SaveBtn throws "Can not find field _saveBtn" after three successful
		/// lookups, with no handler yet attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_rightBtn = _root.BfSearch<ButtonNode>("RightBtn");
			if (_rightBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rightBtn");
			_leftBtn = _root.BfSearch<ButtonNode>("LeftBtn");
			if (_leftBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _leftBtn");
			_applyBtn = _root.BfSearch<ButtonNode>("ApplyBtn");
			if (_applyBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _applyBtn");
			_saveBtn = _root.BfSearch<ButtonNode>("SaveBtn");
			if (_saveBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _saveBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_loadBtn = _root.BfSearch<ButtonNode>("LoadBtn");
			if (_loadBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loadBtn");
			_rightBtn.Clicked += OnRightBtnClicked;
			_leftBtn.Clicked += OnLeftBtnClicked;
			_applyBtn.Clicked += OnApplyBtnClicked;
			_saveBtn.Clicked += OnSaveBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_loadBtn.Clicked += OnLoadBtnClicked;
		}

		/// <summary>
		/// Only traces; handlers are not tied to initialize or deinitialize.
		/// </summary>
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
		/// The handlers only log and forward; no action for apply, save or load happens in this
		/// class.
		/// </summary>
		protected virtual void OnRightBtnClicked()
		{
			Log.Info("RightBtnClicked");
			if (RightBtnClicked != null)
			{
				RightBtnClicked();
			}
		}

		protected virtual void OnLeftBtnClicked()
		{
			Log.Info("LeftBtnClicked");
			if (LeftBtnClicked != null)
			{
				LeftBtnClicked();
			}
		}

		protected virtual void OnApplyBtnClicked()
		{
			Log.Info("ApplyBtnClicked");
			if (ApplyBtnClicked != null)
			{
				ApplyBtnClicked();
			}
		}

		protected virtual void OnSaveBtnClicked()
		{
			Log.Info("SaveBtnClicked");
			if (SaveBtnClicked != null)
			{
				SaveBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		protected virtual void OnLoadBtnClicked()
		{
			Log.Info("LoadBtnClicked");
			if (LoadBtnClicked != null)
			{
				LoadBtnClicked();
			}
		}

		/// <summary>
		/// Each removal is guarded so an aborted InitializeComponent does not cause a
		/// NullReferenceException here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_rightBtn != null) _rightBtn.Clicked -= OnRightBtnClicked;
			if (_leftBtn != null) _leftBtn.Clicked -= OnLeftBtnClicked;
			if (_applyBtn != null) _applyBtn.Clicked -= OnApplyBtnClicked;
			if (_saveBtn != null) _saveBtn.Clicked -= OnSaveBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_loadBtn != null) _loadBtn.Clicked -= OnLoadBtnClicked;
			base.Dispose(disposing);
		}
	}
}
