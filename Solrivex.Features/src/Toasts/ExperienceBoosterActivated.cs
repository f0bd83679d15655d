/*
 * Temporary toast that shows the XP booster state of the ToastSituations2 panel and clears it with
 * that panel's hide state.
 */
namespace Solrivex.Features.Toasts
{
    public class ExperienceBoosterActivated : TemporaryToast
    {
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_xp_booster();
        }
    }
}
