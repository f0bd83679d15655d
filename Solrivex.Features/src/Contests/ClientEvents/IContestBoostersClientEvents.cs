/*
 * Tracking calls for contest bar size changes, the booster activate and buy dialogs, purchase
 * starts with payment option and booster count, and tutorial prompts. The buy events record
 * whether no options were offered.
 */
namespace Solrivex.Features.Contests.ClientEvents
{
	public interface IContestBoostersClientEvents
	{
		void TrackContestBarMaximized();

		void TrackContestBarMinimized();

		void TrackActivateDisplayed();

		void TrackActivateClosed();

		void TrackActivateAccepted();

		void TrackBuyDisplayed(bool noOptions);

		void TrackBuyClosed(bool noOptions);

		void TrackBuyStartedPurchase(int idPaymentOption, int boosterCount);

		void TrackBoosterTutorialShowButton();

		void TrackBoosterTutorialShowBadge();
	}
}
