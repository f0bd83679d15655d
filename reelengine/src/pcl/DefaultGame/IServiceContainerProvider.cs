/*
 * Supplies a newly registered service container to the caller.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponents;

namespace reelengine.pcl.DefaultGame
{
    public interface IServiceContainerProvider
    {
        ServiceContainer RegisterNewServiceContainer();
    }
}
