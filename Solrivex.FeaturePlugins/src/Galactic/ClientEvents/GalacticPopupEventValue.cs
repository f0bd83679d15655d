/*
 * Popup event values, each tagged with a lowercase Description string such as "progress".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Galactic.ClientEvents
{
    public enum GalacticPopupEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("click")] Click,
        [Description("buy")] Buy,
        [Description("progress")] Progress
    }
}
