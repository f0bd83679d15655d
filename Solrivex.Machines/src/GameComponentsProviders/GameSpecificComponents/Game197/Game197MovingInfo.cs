/*
 * Pairs a symbol id with a reel index as two public fields set by the constructor.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game197MovingInfo
    {
        public int SymbolId;
        public int Reel;

        public Game197MovingInfo(int symbolId, int reel)
        {
            SymbolId = symbolId;
            Reel = reel;
        }
    }
}
