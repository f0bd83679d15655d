/*
 * Exposes the slot game engine to components that request it.
 */
using reelengine.pcl.src.GameComponents;

namespace reelengine.pcl.src.GameComponentsProviders
{
    public interface ISlotGameEngineProvider
    {
        ISlotGameEngine GameEngine { get; }
    }
}
