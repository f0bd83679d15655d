/*
 * Exposes the reels configuration to components that request it.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface IReelsConfigProvider
    {
        IReelsConfig ReelsConfig { get; }
    }
}
