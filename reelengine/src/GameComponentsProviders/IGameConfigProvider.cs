/*
 * Exposes the game configuration to components that need it.
 */
using ReelEngine.GameConfig;

namespace ReelEngine.GameComponentsProviders
{
    public interface IGameConfigProvider
    {
        IGameConfig GameConfig { get; }
    }
}
