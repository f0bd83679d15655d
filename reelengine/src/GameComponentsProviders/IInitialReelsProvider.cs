/*
 * Produces starting reel grids as jagged int arrays from reel and line counts and an internal
 * reels config. Fake responses have a separate path, and one method maps a spun grid to another
 * grid.
 */
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace ReelEngine.GameComponentsProviders
{
    public interface IInitialReelsProvider : IInitResponsable
    {
        int[][] GetInitialReels(
            uint reelsCount,
            uint linesCount, 
            InternalReelsConfig internalReelsConfig);

        int[][] GetInitialReelsForFakeResponse(
            uint reelsCount,
            uint linesCount,
            InternalReelsConfig internalReelsConfig);

        int[][] GetSpinedReels(int[][] spinedReels);
    }
}
