/*
 * Lists the start challenge popup events, matching the reward challenge enum member for member.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer.ClientEvents
{
    public enum EndlessOfferStartChallengePopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }
}
