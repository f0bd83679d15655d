/*
 * A temporary toast that shows the "piggy will be back" situation on the toasts view. It removes
 * it with the view's general hide call.
 */
using Solrivex.Features.Toasts;

namespace Solrivex.Features.PiggyBank.Toasts
{
    public class PiggyNotAvailableToast : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_piggy_wiil_back();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }
    }
}
