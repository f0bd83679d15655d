/*
 * Game176 wild ids: six consecutive values from 20 to 25, with TripleFeature set apart at 69.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants
{
    public static class Game176WildIds
    {
        public const int Normal = 20;
        public const int Credit = 21;
        public const int RemoveLow = 22;
        public const int ExtraWilds = 23;
        public const int PicsSwap = 24;
        public const int Advance = 25;
        public const int TripleFeature = 69;
    }
}
