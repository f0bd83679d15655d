/*
 * Extension helpers that write a chip count into one of the panel's two indicators, cap its text
 * and show or hide that indicator by the count; the regular-chip variant can also play the collect
 * animation.
 */
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public static class CashInVegasPanelExtensions
    {
        public static void SetChipsCount(this ICashInVegasPanel cashInVegasPanel, int count, bool chipsCollected)
        {
            // Counts below 99 go through NumberFormatter, and 99 or more show as "99+". For
            // example, 98 is formatted, while 99 and 150 both read "99+".
            cashInVegasPanel.Indicatorvalue.Text = count < 99 ? NumberFormatter.Format(count) : "99+";
            if (chipsCollected)
                cashInVegasPanel.chips_collect_anim();

            // The text is set first, but a zero or negative count then hides the indicator.
            if (count <= 0)
            {
                cashInVegasPanel.indicator_hide();
            }
            else
            {
                cashInVegasPanel.indicator_show();
            }
        }

        public static void SetChallengeChipsCount(this ICashInVegasPanel cashInVegasPanel, int count)
        {
            // Uses the same 99+ cap as SetChipsCount but has no collect animation.
            cashInVegasPanel.IndicatorChallengevalue.Text = count < 99 ? NumberFormatter.Format(count) : "99+";
            if (count <= 0)
            {
                cashInVegasPanel.indicatorChallenge_hide();
            }
            else
            {
                cashInVegasPanel.indicatorChallenge_show();
            }
        }
    }
}
