/*
 * Wraps a prebuilt popup tree in popupViewBase and republishes clicks on its CloseBtn and Button
 * nodes as CloseBtnClicked and ButtonClicked. InitializeComponent finds both with BfSearch, throws
 * ViewVerificationException if either is missing, and attaches handlers only once both are found.
 * Each handler logs and raises its event, and Dispose detaches them.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews
{
	public partial class popupViewBase : Node
	{
		private static readonly ILogger Log;
		protected ButtonNode _closeBtn;
		protected ButtonNode _button;
		public event System.Action CloseBtnClicked;
		public event System.Action ButtonClicked;

		protected Node _root;

		/// <summary>
		/// Copies root's bounding rectangle and makes it a child before the buttons are looked up
		/// under it.
		/// </summary>
		public popupViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_button = _root.BfSearch<ButtonNode>("Button");
			if (_button == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _button");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_button.Clicked += OnButtonClicked;
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		} // OnInitialize

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		} // OnDeinitialize

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		} // OnCloseBtnClicked

		protected virtual void OnButtonClicked()
		{
			Log.Info("ButtonClicked");

			if (ButtonClicked != null)
			{
				ButtonClicked();
			}
		} // OnButtonClicked

		/// <summary>
		/// The null checks let disposal proceed whichever button fields were assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_button != null)
			{
				_button.Clicked -= OnButtonClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static popupViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("popupViewBase");
		} // popupViewBase

	} // popupViewBase
} // Solrivex.BaseViews
