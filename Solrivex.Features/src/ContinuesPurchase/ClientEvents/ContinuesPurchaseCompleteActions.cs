/*
 * Names the events of the continues purchase completion step, from display and close to collect
 * bonus, go for gold and failure, each with a Description label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.ClientEvents
{
    public enum ContinuesPurchaseCompleteActions
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,

        [Description("collectBonus")]
        CollectBonus,

        [Description("goForGold")]
        GoForGold,

        [Description("fail")]
        Fail
    }
}
