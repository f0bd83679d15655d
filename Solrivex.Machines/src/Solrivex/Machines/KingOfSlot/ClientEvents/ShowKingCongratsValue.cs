using Solrivex.Shared.Utils;

namespace Solrivex.Machines.KingOfSlot.ClientEvents
{
    /// <summary>
    /// Values for King of Slot congrats event
    /// </summary>
    public enum ShowKingCongratsValue
    {
        /// <summary>
        /// Showed King Of Slot Congrats
        /// </summary>
        [Description("showed")]
        Showed,
        /// <summary>
        /// Clicked on fconnect button in King of Slot congrats
        /// </summary>
        [Description("clicked")]
        Clicked,
        /// <summary>
        /// Clicked on close button in King of Slot congrats
        /// </summary>
        [Description("closed")]
        Closed,
    }
}
