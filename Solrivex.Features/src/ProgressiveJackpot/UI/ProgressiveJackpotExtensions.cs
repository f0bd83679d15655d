/*
 * Reads the progressive jackpot service's Grand, Major and Minor amounts and multipliers. One
 * method returns the largest multiplier. The other writes the amounts and multiplier badges into
 * an IJackpotsView. Each call queries the service afresh, so the result reflects the service at
 * that moment.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot.Services;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public static class ProgressiveJackpotExtensions
    {
        /// <summary>
        /// Takes the maximum of the three tier multipliers. For example, 1.5, 2 and 0 give 2, and
        /// all zeros give 0.
        /// </summary>
        public static double GetMaxCrmMultiplier(this IProgressiveJackpotService progressiveJackpotService)
        {
            var grandMultiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Grand);
            var majorMultiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Major);
            var minorMultiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Minor);

            return Math.Max(majorMultiplier, Math.Max(grandMultiplier, minorMultiplier));
        }

        /// <summary>
        /// Writes the three amounts through NumberFormatter with argument 2. Then, tier by tier, it
        /// either fills and shows that tier's multiplier badge or hides it.
        /// </summary>
        public static void SetupJackpots(this IProgressiveJackpotService progressiveJackpotService, IJackpotsView view)
        {
            view.MinorValue.Text = NumberFormatter.Format(
                progressiveJackpotService.GetMinorJackpot(), 2
            );

            view.MajorValue.Text = NumberFormatter.Format(
                progressiveJackpotService.GetMajorJackpot(), 2
            );

            view.GrandValue.Text = NumberFormatter.Format(
                progressiveJackpotService.GetGrandJackpot(), 2
            );

            var grandMultiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Grand);
            // double.Epsilon is the smallest positive double, so this test means strictly above
            // zero. A zero or negative multiplier hides the Grand badge, and the Major and Minor
            // checks below work the same way.
            if (grandMultiplier > double.Epsilon)
            {
                view.GrandBoostedMultiplierText.Text = NumberFormatter.Format(grandMultiplier, 2);
                view.GrandBoosted_show_multiplier_Sync(false);
            }
            else
            {
                view.GrandBoosted_hide_multiplier_Sync(false);
            }

            var majorMultiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Major);
            if (majorMultiplier > double.Epsilon)
            {
                view.MajorBoostedMultiplierText.Text = NumberFormatter.Format(majorMultiplier, 2);
                view.MajorBoosted_show_multiplier_Sync(false);
            }
            else
            {
                view.MajorBoosted_hide_multiplier_Sync(false);
            }

            var minorMultiplier = progressiveJackpotService.GetCrmMultiplier(JackpotType.Minor);
            if (minorMultiplier > double.Epsilon)
            {
                view.MinorBoostedMultiplierText.Text = NumberFormatter.Format(minorMultiplier, 2);
                view.MinorBoosted_show_multiplier_Sync(false);
            }
            else
            {
                view.MinorBoosted_hide_multiplier_Sync(false);
            }
        }
    }
}
