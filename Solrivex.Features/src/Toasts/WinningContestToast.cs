/*
 * Contest-result toast that also carries a balance prize and shows it through the view's winner
 * toast, hiding through the contests hide state.
 */
namespace Solrivex.Features.Toasts
{
    public class WinningContestToast : ContestResultToast
    {
        public double BalancePrize { get; private set; }

        /// <summary>
        /// The contest name, place and show and hide callbacks go to the ContestResultToast
        /// constructor; only the prize is stored here.
        /// </summary>
        public WinningContestToast(string contestName, int place, double balancePrize, System.Action onShow, System.Action onHide)
            : base(contestName, place, onShow, onHide)
        {
            BalancePrize = balancePrize;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowWinnerToast(ContestName, Place, BalancePrize);
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastContests_hide();
        }
    }
}
