/*
 * Declares the contest feature's tracking calls for bar size changes, the activate and buy popups,
 * booster tutorial hints and the leaderboard reward popup.
 */
namespace Solrivex.Features.Contests.ClientEvents
{
    public interface IContestClientEvents
    {
        void TrackContestBarMaximized();

        void TrackContestBarMinimized();

        void TrackActivateDisplayed();
        void TrackActivateClosed();
        void TrackActivateAccepted();
        
        void TrackBuyDisplayed(bool noOptions);
        void TrackBuyClosed(bool noOptions);
        /// <summary>
        /// Carries the payment option id and a booster count.
        /// </summary>
        void TrackBuyStartedPurchase(int idPaymentOption, int boosterCount);
        
        void TrackBoosterTutorialShowButton();
        void TrackBoosterTutorialShowBadge();
        
        void HrrLeaderBoardRewardPopup(HrrContestLeaderBoardRewardPopupEventValue value);
    }
}
