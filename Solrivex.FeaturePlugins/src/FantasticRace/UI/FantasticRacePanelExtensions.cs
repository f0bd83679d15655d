/*
 * Writes an envelope count into a panel's Value text and shows or hides the panel's indicator to
 * match.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public static class FantasticRacePanelExtensions
    {
        public static void SetEnvelopesCount(this IFantasticRacePanel fantasticRacePanel, int count)
        {
            // For counts below 99 the text is NumberFormatter.Format(count, 2). Counts of 99 or
            // more, such as 150, read "99+".
            fantasticRacePanel.Value.Text = count < 99 ? NumberFormatter.Format(count, 2) : "99+";
            // Zero or negative counts hide the indicator.
            if (count <= 0)
            {
                fantasticRacePanel.indicator_hide();
            }
            else
            {
                // show is called only when the indicator is in a "hide" state.
                if (fantasticRacePanel.Indicator.AnyActiveState("hide"))
                {
                    fantasticRacePanel.indicator_show();
                }
            }
        }
    }
}
