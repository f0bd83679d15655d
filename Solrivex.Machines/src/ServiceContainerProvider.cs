/*
 * Hands out a new, empty ServiceContainer on every call to RegisterNewServiceContainer.
 */
using reelengine.pcl.DefaultGame;
using Pulse;

namespace Solrivex.Machines.Slots
{

	public class ServiceContainerProvider : IServiceContainerProvider
    {
        public ServiceContainer RegisterNewServiceContainer()
        {
            return new ServiceContainer();
        }
    }
}
