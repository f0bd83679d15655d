/*
 * Timed bonus-collected toast on the Situations panel, with the default delay and both close
 * buttons.
 */
namespace Solrivex.Features.Toasts
{
    public class ToastBonusCollected : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_bonus_collected();
        }
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }
    }
}
