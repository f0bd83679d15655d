namespace Solrivex.Machines.KingOfSlot
{
    /// <summary>
    /// KingOfSlotRule result enum
    /// </summary>
    public enum KingOfSlotRuleResult
    {
        /// <summary>
        /// Ok, everything finised correctly
        /// </summary>
        Ok,
        /// <summary>
        /// Error while fconnecting to facebook
        /// </summary>
        Fconnect
    }
}
