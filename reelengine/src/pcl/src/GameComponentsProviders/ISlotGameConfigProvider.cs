/*
 * Exposes the slot game config to components that request it.
 */
using reelengine.pcl.src.GameComponents;

namespace reelengine.pcl.src.GameComponentsProviders
{
    public interface ISlotGameConfigProvider
    {
        ISlotGameConfig GameConfig { get; }
    }
}
