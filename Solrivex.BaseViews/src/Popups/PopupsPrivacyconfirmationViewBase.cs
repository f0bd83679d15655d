using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base class for popups_privacyconfirmation scene view.
	/// </summary>
	public class PopupsPrivacyconfirmationViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPrivacyconfirmationViewBase");

		/// <summary>
		/// Gets the actual scene root.
		/// </summary>
		public Node SceneRoot => _root;

		/// <summary>
		/// Gets the acceptBtn button in scene.
		/// </summary>
		public ButtonNode AcceptBtn => _acceptBtn;

		/// <summary>
		/// Gets the supportBtn button in scene.
		/// </summary>
		public ButtonNode SupportBtn => _supportBtn;

		/// <summary>
		/// The handler for acceptBtn button clicks.
		/// </summary>
		public event Action acceptBtnClicked;

		/// <summary>
		/// The handler for supportBtn button clicks.
		/// </summary>
		public event Action supportBtnClicked;

		/// <summary>
		/// Protected reference to actual scene root.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// Protected reference to acceptBtn button in scene.
		/// </summary>
		protected ButtonNode _acceptBtn;

		/// <summary>
		/// Protected reference to supportBtn button in scene.
		/// </summary>
		protected ButtonNode _supportBtn;

		/// <summary>
		/// Scene view root constructor, copy and wirings scene view node on parent.
		/// </summary>
		/// <param name="root">Scene graph root node.</param>
		public PopupsPrivacyconfirmationViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounds and adopts it as a child before looking up nodes, the same
			// order as the other popup view.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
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
		/// Both buttons are searched from the root, and either one missing throws before any
		/// Clicked handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_acceptBtn = _root.BfSearch<ButtonNode>("acceptBtn");
			if (_acceptBtn == null)
				throw new ViewVerificationException("Can not find field _acceptBtn");

			_supportBtn = _root.BfSearch<ButtonNode>("supportBtn");
			if (_supportBtn == null)
				throw new ViewVerificationException("Can not find field _supportBtn");

			_acceptBtn.Clicked += OnacceptBtnClicked;
			_supportBtn.Clicked += OnsupportBtnClicked;
		}

		/// <summary>
		/// Protected virtual method for acceptBtn button clicks.<br />
		/// User may override this in derived view.
		/// </summary>
		protected virtual void OnacceptBtnClicked()
		{
			Log.Info("acceptBtnClicked");
			// Overrides that skip this base call stop acceptBtnClicked from reaching subscribers.
			acceptBtnClicked?.Invoke();
		}

		/// <summary>
		/// Protected virtual method for supportBtn button clicks.<br />
		/// User may override this in derived view.
		/// </summary>
		protected virtual void OnsupportBtnClicked()
		{
			Log.Info("supportBtnClicked");
			supportBtnClicked?.Invoke();
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks cover a failed lookup during construction, where the handlers were
			// never attached.
			if (_acceptBtn != null)
				_acceptBtn.Clicked -= OnacceptBtnClicked;
			if (_supportBtn != null)
				_supportBtn.Clicked -= OnsupportBtnClicked;
			base.Dispose(disposing);
		}
	}
}
