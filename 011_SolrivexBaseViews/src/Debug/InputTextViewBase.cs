using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Factory;
using Pulse.Scene;

namespace Solrivex.BaseViews.Debug
{
	/// <summary>
	/// This is InputTextView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class InputTextViewBase : Node
	{
		#region private
		private static readonly ILogger Log;
		static InputTextViewBase()
		{
			// The logger is named after the class so this screen's trace lines can be filtered.
			Log = LogManagerFactory.DefaultLogManager.GetLogger("InputTextViewBase");
		}
		#endregion // private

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
		/// The checkbox is wired through the same Clicked event as a button, so it raises its own
		/// event only when someone has subscribed.
		/// </summary>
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

		/// <summary>
		/// Both handlers are removed before base disposal; a null field is skipped because that
		/// control was never created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_selectChb != null) _selectChb.Clicked -= OnSelectChbClicked;
			if (_selectAllBtn != null) _selectAllBtn.Clicked -= OnSelectAllBtnClicked;
			base.Dispose(disposing);
		}
	}
}
