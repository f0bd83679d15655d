/*
 * Fixed reel grids and icon pool size limits, keyed by string.
 */
using System.Collections.Generic;

namespace ReelEngine.GameConfig
{
    public interface IStaticConfig
    {
        int[][] SpinedReels { get; }
        int[][] NoWinReels { get; }
        Dictionary<string, int> IconPoolMaxSize { get; }
    }
}
