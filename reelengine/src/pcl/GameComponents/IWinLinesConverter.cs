/*
 * Derives the list of win lines from a reel state.
 */
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace reelengine.pcl.GameComponents
{
    public interface IWinLinesConverter
    {
        List<Line> GetWinLines(ReelState reelState);
    }
}
