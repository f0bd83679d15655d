/*
 * Exposes the bonus-recovery popup's play and close clicks as events of BonusRecoveryViewBase:
 * each handler logs at info level and raises its event if it has subscribers, and Dispose unhooks
 * both handlers from any non-null button before Node's disposal.
 */
using Platform;
using MetroLog;
using Pulse;
using Pulse.Resources.Image;
using Pulse.Animations;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Popups
{
	public partial class BonusRecoveryViewBase : Node
	{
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

		/// <summary>
		/// Logs even when there is no subscriber, then skips the raise.
		/// </summary>
		protected virtual void OnPlayBtnClicked()
		{
			Log.Info("PlayBtnClicked");

			if (PlayBtnClicked != null)
			{
				PlayBtnClicked();
			}
		} // OnPlayBtnClicked

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		} // OnCloseBtnClicked

		/// <summary>
		/// The null checks keep disposal from throwing when a button field was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_playBtn != null)
			{
				_playBtn.Clicked -= OnPlayBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static BonusRecoveryViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusRecoveryViewBase");
		} // BonusRecoveryViewBase

	} // BonusRecoveryViewBase
} // Solrivex.BaseViews.Popups
