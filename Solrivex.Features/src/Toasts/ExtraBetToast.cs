/*
 * Temporary toast for the extra-bet state of the ToastSituations2 panel, which stays up longer
 * than other toasts.
 */
namespace Solrivex.Features.Toasts
{
    public class ExtraBetToast : TemporaryToast
    {
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_extra_bet();
        }

        /// <summary>
        /// Doubles the configured delay, so a Delay of 3 becomes 6.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return config.Delay * 2;
        }
    }
}
