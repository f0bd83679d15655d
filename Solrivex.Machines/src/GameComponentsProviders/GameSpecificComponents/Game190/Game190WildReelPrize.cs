/*
 * Holds one wild reel prize: its type and a win amount, which defaults to zero.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public class Game190WildReelPrize
    {
        public Game190WildReelPrizeType Type { get; set; }
        public int Win { get; set; }

        public Game190WildReelPrize(Game190WildReelPrizeType type, int win = 0)
        {
            Type = type;
            Win = win;
        }
    }
}
