/*
 * Exposes a reel state to components that request it.
 */
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public interface IReelsStateProvider
    {
        ReelState ReelsState { get; }
    }
}
