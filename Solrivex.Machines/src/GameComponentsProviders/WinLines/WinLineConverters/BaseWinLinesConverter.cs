/*
 * Passes through the win lines already on the reel state, returning that same list rather than a
 * copy.
 */
using System.Collections.Generic;
using reelengine.pcl.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineConverters
{
    public class BaseWinLinesConverter : IWinLinesConverter
    {
        public List<Line> GetWinLines(ReelState reelState)
        {
            return reelState.WinLines;
        }
    }
}
