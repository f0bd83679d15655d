/*
 * Reads win lines from poker-specific additional data on the reel state. A null state, or
 * additional data of any other type, yields a new empty list instead.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters;
using reelengine.pcl.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineConverters
{
    public class PokerWinLinesConverter : IWinLinesConverter
    {
        public List<Line> GetWinLines(ReelState reelState)
        {
            return reelState != null && reelState.AdditionalData is InternalPokerWinLinesData
                ? (reelState.AdditionalData as InternalPokerWinLinesData).WinLines
                : new List<Line>();
        }
    }
}
