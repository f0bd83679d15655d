using Solrivex.Shared.Utils;

namespace Solrivex.Machines.KingOfSlot.ClientEvents
{
    /// <summary>
    /// Values for King of Slot rules event
    /// </summary>
    public enum ShowKingRuleValue
    {
        /// <summary>
        /// Show rules for King of slot
        /// </summary>
        [Description("showed")]
        Showed,
        /// <summary>
        /// Click on fconnect button in King of Slot rules
        /// </summary>
        [Description("fconnect")]
        Fconnect,
        /// <summary>
        /// Click on close button in King of Slot rules
        /// </summary>
        [Description("closed")]
        Closed
    }
}
