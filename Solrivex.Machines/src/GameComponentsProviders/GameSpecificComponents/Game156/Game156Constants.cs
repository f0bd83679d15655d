/*
 * Fixed values for Game 156: a collect holder count, a number of quest steps, symbol ids, and a
 * marker string for the eagle transform.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    public static class Game156Constants
    {
        public const int COLLECT_HOLDER_COUNT = 50;
        
        public const int QUEST_STEPS = 13;
        
        /// <summary>
        /// Four symbol ids; PRIZE, BLANK and ACTIVATOR are consecutive, so a new id must not reuse
        /// any of them.
        /// </summary>
        public const int EAGLE_ID = 3;
        public const int PRIZE_ID = 14;
        public const int BLANK_ID = 15;
        public const int ACTIVATOR_ID = 16;

        public const string EAGLE_TRANSFORM_MARKER = "EagleTransform";
    }
}
