/*
 * Derives special and simple win positions from a reel state, and checks the reel state for
 * substitute types.
 */
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace reelengine.pcl.GameComponents
{
    public interface IWinPositionsConverter
    {
        List<ReelWinPostion> GetSpecialWinPositions(ReelState reelState);
        List<ReelWinPostion> GetSimpleWinPositions(ReelState reelState);
        bool HasSubstituteTypes(ReelState reelState);
    }
}
