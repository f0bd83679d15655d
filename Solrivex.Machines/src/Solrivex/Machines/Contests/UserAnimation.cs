namespace Solrivex.Machines.Contests
{
    /// <summary>
    /// How user animation should be shown
    /// </summary>
    public enum UserAnimation
    {
        /// <summary>
        /// No animation, show user immediately
        /// </summary>
        None = 0,
        /// <summary>
        /// Show animation: middle -> up
        /// </summary>
        MiddleUp = 1,
        /// <summary>
        /// Show animation: middle -> down
        /// </summary>
        MiddleDown = 2,
        /// <summary>
        /// Show animation: top -> down
        /// </summary>
        TopDown = 3,
        /// <summary>
        /// Show animation: bottom -> up
        /// </summary>
        BottomUp = 4,
        /// <summary>
        /// Show animation: bottom -> top
        /// </summary>
        BottomTop = 5,
        /// <summary>
        /// Show animation: top -> bottom
        /// </summary>
        TopBottom = 6
    }
}
