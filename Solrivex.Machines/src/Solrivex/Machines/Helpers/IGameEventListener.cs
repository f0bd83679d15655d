/*
 * Handles notified game events; its setup comes from a service container.
 */
using Pulse;

namespace Solrivex.Machines.Helpers
{
    public interface IGameEventListener
    {
        void Process(GameEventType eventType);
        void Initialize(ServiceContainer container);
    }
}
