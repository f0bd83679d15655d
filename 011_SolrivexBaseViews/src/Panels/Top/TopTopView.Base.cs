using Platform;
using MetroLog;
using Pulse;
using Pulse.Resources.Image;
using Pulse.Animations;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Panels.Top
{
	public partial class TopTopViewBase : Node
	{
		/// <summary>
		/// Logs before calling the base, so this entry comes ahead of the base initialisation's
		/// output.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		} // OnInitialize

		/// <summary>
		/// Logs first, then defers to the base teardown.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		} // OnDeinitialize

		/// <summary>
		/// Each click handler logs at Info and then raises its event; an override that skips the
		/// base call silences the event.
		/// </summary>
		protected virtual void OnProgressBarBtnClicked()
		{
			Log.Info("ProgressBarBtnClicked");

			// With no subscribers the event is null, so a tap only writes the log line.
			if (ProgressBarBtnClicked != null)
			{
				ProgressBarBtnClicked();
			}
		} // OnProgressBarBtnClicked

		protected virtual void OnInviteModeBtnClicked()
		{
			Log.Info("InviteModeBtnClicked");

			if (InviteModeBtnClicked != null)
			{
				InviteModeBtnClicked();
			}
		} // OnInviteModeBtnClicked

		protected virtual void OnMenuBtnClicked()
		{
			Log.Info("MenuBtnClicked");

			if (MenuBtnClicked != null)
			{
				MenuBtnClicked();
			}
		} // OnMenuBtnClicked

		protected virtual void OnChallengesBtnClicked()
		{
			Log.Info("ChallengesBtnClicked");

			if (ChallengesBtnClicked != null)
			{
				ChallengesBtnClicked();
			}
		} // OnChallengesBtnClicked

		/// <summary>
		/// Only raises the event; any purchase flow is up to the subscribers.
		/// </summary>
		protected virtual void OnContinuesPurchaseBtnClicked()
		{
			Log.Info("ContinuesPurchaseBtnClicked");

			if (ContinuesPurchaseBtnClicked != null)
			{
				ContinuesPurchaseBtnClicked();
			}
		} // OnContinuesPurchaseBtnClicked

		protected virtual void OnBackBtnClicked()
		{
			Log.Info("BackBtnClicked");

			if (BackBtnClicked != null)
			{
				BackBtnClicked();
			}
		} // OnBackBtnClicked

		protected virtual void OnLeaderboardBtnClicked()
		{
			Log.Info("LeaderboardBtnClicked");

			if (LeaderboardBtnClicked != null)
			{
				LeaderboardBtnClicked();
			}
		} // OnLeaderboardBtnClicked

		protected virtual void OnOfferBtnClicked()
		{
			Log.Info("OfferBtnClicked");

			if (OfferBtnClicked != null)
			{
				OfferBtnClicked();
			}
		} // OnOfferBtnClicked

		/// <summary>
		/// Only raises the event; buying is left to the subscribers.
		/// </summary>
		protected virtual void OnBuyBtnClicked()
		{
			Log.Info("BuyBtnClicked");

			if (BuyBtnClicked != null)
			{
				BuyBtnClicked();
			}
		} // OnBuyBtnClicked

		/// <summary>
		/// Detaches all nine button handlers so a disposed top bar cannot raise its events.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Each field is null-checked because a button may never have been assigned; a null
			// field would throw.
			if (_progressBarBtn != null)
			{
				_progressBarBtn.Clicked -= OnProgressBarBtnClicked;
			}
			if (_inviteModeBtn != null)
			{
				_inviteModeBtn.Clicked -= OnInviteModeBtnClicked;
			}
			if (_menuBtn != null)
			{
				_menuBtn.Clicked -= OnMenuBtnClicked;
			}
			if (_challengesBtn != null)
			{
				_challengesBtn.Clicked -= OnChallengesBtnClicked;
			}
			if (_continuesPurchaseBtn != null)
			{
				_continuesPurchaseBtn.Clicked -= OnContinuesPurchaseBtnClicked;
			}
			if (_backBtn != null)
			{
				_backBtn.Clicked -= OnBackBtnClicked;
			}
			if (_leaderboardBtn != null)
			{
				_leaderboardBtn.Clicked -= OnLeaderboardBtnClicked;
			}
			if (_offerBtn != null)
			{
				_offerBtn.Clicked -= OnOfferBtnClicked;
			}
			if (_buyBtn != null)
			{
				_buyBtn.Clicked -= OnBuyBtnClicked;
			}

			// Handlers are removed before the base disposal, while the button fields are still
			// readable.
			base.Dispose(disposing);
		} // Dispose

		/// <summary>
		/// Runs once per type before first use, so Log is set before any handler logs.
		/// </summary>
		static TopTopViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("TopTopViewBase");
		} // TopTopViewBase

	} // TopTopViewBase
} // Solrivex.BaseViews.Panels.Top
