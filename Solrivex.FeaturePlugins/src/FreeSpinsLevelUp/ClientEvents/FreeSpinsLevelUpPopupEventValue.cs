/*
 * Popup lifecycle values, displayed, closed and click, each tagged with a lowercase Description
 * string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents
{
    public enum FreeSpinsLevelUpPopupEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("click")] Click
    }
}
