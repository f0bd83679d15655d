/*
 * Resolves components by type and adds them through factories that are given the service
 * container.
 */
using Pulse;
using System;

namespace reelengine.pcl
{
    public interface ISlotGameServiceContainer
    {
        T ResolveComponent<T>() where T : class;
        void AddComponent(Type type, Func<ServiceContainer, object> creator, bool require = false, bool replace = false);
    }
}
