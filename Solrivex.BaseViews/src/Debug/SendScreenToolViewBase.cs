/*
 * Wraps a scene root as a view node with an OK button and a close button, named OkBtn and
 * CloseBtn. The constructor attaches the root and resolves both buttons, throwing
 * ViewVerificationException if either is missing. Each click goes through a virtual handler that
 * logs and raises OkBtnClicked or CloseBtnClicked. Dispose unsubscribes the handlers.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is SendScreenToolView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class SendScreenToolViewBase : Node
	{
		protected ButtonNode _okBtn;
		protected ButtonNode _closeBtn;
		public event System.Action OkBtnClicked;
		public event System.Action CloseBtnClicked;

		#region private
		private static readonly ILogger Log;
		static SendScreenToolViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("SendScreenToolViewBase");
		}
		#endregion // private

		protected Node _root;

		public SendScreenToolViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both buttons are looked up before either is subscribed, so a missing CloseBtn leaves
		/// OkBtn unsubscribed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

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
		/// Raises the event only if a listener is attached; otherwise the click is just logged.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			if (OkBtnClicked != null)
			{
				OkBtnClicked();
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

		/// <summary>
		/// The guards allow Dispose after a constructor that failed partway.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
