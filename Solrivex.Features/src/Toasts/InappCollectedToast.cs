/*
 * Timed toast announcing an in-app item already collected, with the default delay and close
 * buttons.
 */
namespace Solrivex.Features.Toasts
{
    public class InappCollectedToast : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_inapp_already_collected();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }
    }
}
