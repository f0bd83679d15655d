/*
 * Wraps a scene root as a view node and surfaces two CheckBoxNode children, SelectChb and
 * SelectAllBtn, as public events. The constructor attaches the root and resolves both nodes,
 * throwing if either is absent. Clicks pass through virtual handlers that log, then raise the
 * event. Dispose removes the subscriptions.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is InputTextView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class InputTextViewBase : Node
	{
		protected CheckBoxNode _selectChb;
		/// <summary>
		/// SelectAllBtn is a CheckBoxNode despite its name, so the lookup must find a checkbox.
		/// </summary>
		protected CheckBoxNode _selectAllBtn;
		public event System.Action SelectChbClicked;
		public event System.Action SelectAllBtnClicked;

		#region private
		private static readonly ILogger Log;
		static InputTextViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("InputTextViewBase");
		}
		#endregion // private

		protected Node _root;

		public InputTextViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both lookups complete before either subscription, so a failed lookup leaves no handler
		/// attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_selectChb = _root.BfSearch<CheckBoxNode>("SelectChb");
			if (_selectChb == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _selectChb");
			_selectAllBtn = _root.BfSearch<CheckBoxNode>("SelectAllBtn");
			if (_selectAllBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _selectAllBtn");
			_selectChb.Clicked += OnSelectChbClicked;
			_selectAllBtn.Clicked += OnSelectAllBtnClicked;
		}

		/// <summary>
		/// Only traces; click handlers stay attached until Dispose.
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

		protected virtual void OnSelectChbClicked()
		{
			Log.Info("SelectChbClicked");
			if (SelectChbClicked != null)
			{
				SelectChbClicked();
			}
		}

		protected virtual void OnSelectAllBtnClicked()
		{
			Log.Info("SelectAllBtnClicked");
			if (SelectAllBtnClicked != null)
			{
				SelectAllBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_selectChb != null) _selectChb.Clicked -= OnSelectChbClicked;
			if (_selectAllBtn != null) _selectAllBtn.Clicked -= OnSelectAllBtnClicked;
			base.Dispose(disposing);
		}
	}
}
