/*
 * Names the sources a continues purchase can be started from, each tagged with a camelCase
 * Description label, plus Unknown.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.ClientEvents
{
    public enum ContinuesPurchaseInitiator
    {
        [Description("inApp")]
        Inapp,

        [Description("campaignAction")]
        CampaignAction,

        [Description("lobby")]
        Lobby,

        [Description("purchase")]
        Purchase,

        [Description("piggyBank")]
        PiggyBank,

        [Description("unknown")]
        Unknown
    }
}
