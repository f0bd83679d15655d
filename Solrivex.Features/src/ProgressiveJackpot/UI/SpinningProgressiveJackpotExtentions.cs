/*
 * Sets up jackpot views that spin instead of showing values. All three value labels are hidden.
 * Then each tier's boosted multiplier is shown with its formatted value when the service reports
 * one above Double.Epsilon, and hidden otherwise.
 */
using Solrivex.Common.Util;
using Pulse.Components;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public static class SpinningProgressiveJackpotExtentions
    {
        public static void SetupSpinningJackpots(this Services.IProgressiveJackpotService progressiveJackpotService, IJackpotsView view)
        {
            view.MinorValue.Visible = false;
            view.MajorValue.Visible = false;
            view.GrandValue.Visible = false;

            var multiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Grand);
            // Unlike the lobby icon's check, a multiplier of exactly 1.0 is still shown here,
            // while 0 or a negative value hides the badge. Each tier is decided on its own, so
            // Grand can show while Minor hides.
            if (multiplier > double.Epsilon)
            {
                view.GrandBoostedMultiplierText.Text = NumberFormatter.Format(multiplier, 2);
                view.GrandBoosted_show_multiplier_Sync(false);
            }
            else
            {
                view.GrandBoosted_hide_multiplier_Sync(false);
            }

            multiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Major);
            if (multiplier > double.Epsilon)
            {
                view.MajorBoostedMultiplierText.Text = NumberFormatter.Format(multiplier, 2);
                view.MajorBoosted_show_multiplier_Sync(false);
            }
            else
            {
                view.MajorBoosted_hide_multiplier_Sync(false);
            }

            multiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Minor);
            if (multiplier > double.Epsilon)
            {
                view.MinorBoostedMultiplierText.Text = NumberFormatter.Format(multiplier, 2);
                view.MinorBoosted_show_multiplier_Sync(false);
            }
            else
            {
                view.MinorBoosted_hide_multiplier_Sync(false);
            }
        }
    }
}
