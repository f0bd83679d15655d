/*
 * Turns the close, select-all and invite button clicks into public events of
 * InviteFriendsWebViewBase. Each protected virtual handler logs the click at info level and raises
 * its event only when it has subscribers. Dispose detaches the three handlers from any button
 * field that is set, then calls Node's disposal.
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
	public partial class InviteFriendsWebViewBase : Node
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

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		} // OnCloseBtnClicked

		protected virtual void OnSelectAllBtnClicked()
		{
			Log.Info("SelectAllBtnClicked");

			if (SelectAllBtnClicked != null)
			{
				SelectAllBtnClicked();
			}
		} // OnSelectAllBtnClicked

		protected virtual void OnInviteBtnClicked()
		{
			Log.Info("InviteBtnClicked");

			if (InviteBtnClicked != null)
			{
				InviteBtnClicked();
			}
		} // OnInviteBtnClicked

		/// <summary>
		/// The null guards matter because removing a handler through a null field throws; the
		/// removal order differs from the handler order but has no effect on the outcome.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_selectAllBtn != null)
			{
				_selectAllBtn.Clicked -= OnSelectAllBtnClicked;
			}
			if (_inviteBtn != null)
			{
				_inviteBtn.Clicked -= OnInviteBtnClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static InviteFriendsWebViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("InviteFriendsWebViewBase");
		} // InviteFriendsWebViewBase

	} // InviteFriendsWebViewBase
} // Solrivex.BaseViews.Popups
