/*
 * Temporary toast that plays the BoosterToasts XP-booster-off state and hides by returning that
 * panel to its default state.
 */
namespace Solrivex.Features.Toasts
{
    public class ExperienceBoosterUnavailableToast : TemporaryToast
    {
        protected override void HideToast(ToastsView view)
        {
            view.BoosterToasts_default();
        }

        protected override void ShowToast(ToastsView view)
        {
            view.BoosterToasts_XPBoosterOff();
        }
    }

}
