using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public static class HalloweenPanelExtensions
    {
        /// <summary>
        /// Counts of 99 and more show as "99+". The collect animation plays when chips were
        /// collected; the indicator hides while there are no chips.
        /// </summary>
        public static void SetChipsCount(this IHalloweenPanel panel, int count, bool chipsCollected)
        {
            panel.Indicatorvalue.Text = count < 99 ? NumberFormatter.Format(count) : "99+";
            if (chipsCollected)
                panel.chips_collect_anim();

            if (count <= 0)
                panel.indicator_hide_anim();
            else
                panel.indicator_show_anim();
        }
    }
}
