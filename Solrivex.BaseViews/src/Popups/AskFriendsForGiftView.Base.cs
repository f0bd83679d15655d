/*
 * Forwards the clicks of five popup buttons to public events of AskFriendsForGiftViewBase. Each
 * protected virtual handler writes an info log entry and raises its event only when it has
 * subscribers. Dispose removes the handlers from whichever button fields are set before Node's own
 * disposal runs, and the lifecycle hooks just trace.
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
	public partial class AskFriendsForGiftViewBase : Node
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
		/// Overriding without calling the base would suppress both the log entry and the
		/// InviteBtnClicked event.
		/// </summary>
		protected virtual void OnInviteBtnClicked()
		{
			Log.Info("InviteBtnClicked");

			if (InviteBtnClicked != null)
			{
				InviteBtnClicked();
			}
		} // OnInviteBtnClicked

		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");

			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		} // OnOkBtnClicked

		protected virtual void OnSelectAllBtnClicked()
		{
			Log.Info("SelectAllBtnClicked");

			if (SelectAllBtnClicked != null)
			{
				SelectAllBtnClicked();
			}
		} // OnSelectAllBtnClicked

		protected virtual void OnSendRequestsBtnClicked()
		{
			Log.Info("SendRequestsBtnClicked");

			if (SendRequestsBtnClicked != null)
			{
				SendRequestsBtnClicked();
			}
		} // OnSendRequestsBtnClicked

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		} // OnCloseBtnClicked

		/// <summary>
		/// Every removal is null-checked because -= on the event of a null field throws;
		/// base.Dispose runs after all five handlers are detached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_inviteBtn != null)
			{
				_inviteBtn.Clicked -= OnInviteBtnClicked;
			}
			if (_okBtn != null)
			{
				_okBtn.Clicked -= OnOkBtnClicked;
			}
			if (_selectAllBtn != null)
			{
				_selectAllBtn.Clicked -= OnSelectAllBtnClicked;
			}
			if (_sendRequestsBtn != null)
			{
				_sendRequestsBtn.Clicked -= OnSendRequestsBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static AskFriendsForGiftViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("AskFriendsForGiftViewBase");
		} // AskFriendsForGiftViewBase

	} // AskFriendsForGiftViewBase
} // Solrivex.BaseViews.Popups
