namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    /// <summary>
    /// Holds constants for game #148.
    /// </summary>
    public static class Game148Constants
    {
        /// <summary>
        /// Player can make between 3 and 6 bets.
        /// </summary>
        public const int MINIMUM_LINES = 3;
        public const int MAXIMUM_LINES = 6;
    }
}
