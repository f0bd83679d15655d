/*
 * Lists the two reward challenge popup events, Displayed and Closed, with lower-case strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents
{
    public enum EndlessOfferRewardChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }
}
