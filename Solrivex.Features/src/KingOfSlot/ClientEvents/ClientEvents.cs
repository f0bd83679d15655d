/*
 * Analytics values for the king of slot feature: the outcome of showing the king, the congrats
 * popup and the rules popup. Each value maps to its tracked string through a Description
 * attribute.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.KingOfSlot.ClientEvents
{
    public enum ShowKingValue
    {
        [Description("success")]
        Success,

        [Description("failed")]
        Failed
    }

    public enum ShowKingCongratsValue
    {
        [Description("showed")]
        Showed,

        [Description("clicked")]
        Clicked,

        [Description("closed")]
        Closed
    }

    public enum ShowKingRuleValue
    {
        [Description("showed")]
        Showed,

        [Description("fconnect")]
        Fconnect,

        [Description("closed")]
        Closed,

        [Description("closedByTimer")]
        ClosedByTimer
    }
}
