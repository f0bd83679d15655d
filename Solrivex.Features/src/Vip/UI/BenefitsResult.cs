namespace Solrivex.Features.Vip.UI
{
    /// <summary>
    /// Possible results of benefits popup
    /// </summary>
    public enum BenefitsResult
    {
        /// <summary>
        /// Back button pressed
        /// </summary>
        Back,

        /// <summary>
        /// Close button pressed
        /// </summary>
        Close
    }
}
