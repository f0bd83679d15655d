namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    /// <summary>
    /// Holds constants for game #124.
    /// </summary>
    public static class Game124Constants
    {
        /// <summary>
        /// Holds acount of the diamonds in the diamonds minigame.
        /// </summary>
        public const int DIAMONDS_COUNT = 10;
        
        /// <summary>
        /// Holds acount of the items count that wheel will contain.
        /// </summary>
        public const int WHEEL_SECTORS = 16;
    }
}
