/*
 * Lists fantastic race popup actions, displayed, closed, click and buy, the same strings as the
 * endless offer popup values.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace.ClientEvents
{
    public enum FantasticRacePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("click")]
        Click,
        [Description("buy")]
        Buy
    }
}
