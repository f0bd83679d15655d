/*
 * Wraps one scene root as a view node exposing a single SelectBtn button as the SelectBtnClicked
 * event. The constructor attaches the root, finds the button or throws ViewVerificationException,
 * and subscribes a virtual handler. That handler logs, then raises the event.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is StageSelectorItemView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class StageSelectorItemViewBase : Node
	{
		protected ButtonNode _selectBtn;
		public event System.Action SelectBtnClicked;

		#region private
		private static readonly ILogger Log;
		static StageSelectorItemViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("StageSelectorItemViewBase");
		}
		#endregion // private

		protected Node _root;

		public StageSelectorItemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// The node name "SelectBtn" must match the scene exactly; the exception text uses the
		/// field name instead.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_selectBtn = _root.BfSearch<ButtonNode>("SelectBtn");
			if (_selectBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _selectBtn");
			_selectBtn.Clicked += OnSelectBtnClicked;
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
		/// A subclass override that omits base stops the event.
		/// </summary>
		protected virtual void OnSelectBtnClicked()
		{
			Log.Info("SelectBtnClicked");
			if (SelectBtnClicked != null)
			{
				SelectBtnClicked();
			}
		}

		/// <summary>
		/// The subscription is removed here only, before the base node is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_selectBtn != null) _selectBtn.Clicked -= OnSelectBtnClicked;
			base.Dispose(disposing);
		}
	}
}
