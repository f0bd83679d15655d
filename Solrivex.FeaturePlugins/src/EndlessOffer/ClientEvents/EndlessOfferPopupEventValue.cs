/*
 * Lists endless offer popup actions with the same four strings as FantasticRacePopupEventValue.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents
{
    public enum EndlessOfferPopupEventValue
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
