/*
 * Holds read-only results for the wheel feature and for symbol replacement, as built from response
 * groups. The wheel result carries its type, coin value, stop position and the replacement that
 * goes with it, which may be null. The replacement carries its kind, target positions, new symbol
 * id, per-position values and total win. Lists are stored by reference, not copied.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api
{
    public class Game153WheelInfo
    {
        public Game153WheelInfo(string wheelType, double coinsValue, int stopPos, Game153ReplaceSymbol replaceSymbol)
        {
            WheelType = wheelType;
            CoinsValue = coinsValue;
            StopPos = stopPos;
            ReplaceSymbols = replaceSymbol;
        }

        public string WheelType { get; }
        public double CoinsValue { get; }
        public int StopPos { get; }

        public Game153ReplaceSymbol ReplaceSymbols { get; }
    }

    public class Game153ReplaceSymbol
    {
        public Game153ReplaceSymbol(Game153ReplaceSymbolType replaceType, List<int> positionsToReplace, int newSymbolId, List<double> iconValues, double totalSumWin)
        {
            ReplaceType = replaceType;
            PositionsToReplace = positionsToReplace;
            NewSymbolId = newSymbolId;
            IconValues = iconValues;
            TotalSumWin = totalSumWin;
        }

        public Game153ReplaceSymbolType ReplaceType { get; }
        public List<int> PositionsToReplace { get; }
        public int NewSymbolId { get; }
        /// <summary>
        /// Can be null when the source group had no per-position wins, while PositionsToReplace is
        /// always a list.
        /// </summary>
        public List<double> IconValues { get; }
        public double TotalSumWin { get; }
    }
}
