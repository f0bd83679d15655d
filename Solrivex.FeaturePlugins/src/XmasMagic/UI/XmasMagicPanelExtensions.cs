/*
 * Writes a snowflake count into any panel that implements IXmasMagicPanel, using the short
 * round-down coin formatter.
 */
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public static class XmasMagicPanelExtensions
    {
        public static void SetSnowflakesCount(this IXmasMagicPanel panel, int count)
        {
            panel.CurrencyAmount.Text = NumberFormatter.FormatCoinsShortRoundDown(count);
        }
    }
}
