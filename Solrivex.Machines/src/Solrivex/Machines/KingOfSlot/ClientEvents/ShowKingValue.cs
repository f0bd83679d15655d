using Solrivex.Shared.Utils;

namespace Solrivex.Machines.KingOfSlot.ClientEvents
{
    /// <summary>
    /// Values for King of Slot login event
    /// </summary>
    public enum ShowKingValue
    {
        /// <summary>
        /// Login for king of slot was succeded
        /// </summary>
        [Description("success")]
        Success,
        /// <summary>
        /// Login for king of slot failed
        /// </summary>
        [Description("failed")]
        Failed
    }
}
