/*
 * Exposes a Pulse ServiceContainer for the slot through one read-only property.
 */
using Pulse;

namespace Solrivex.Machines.Slots
{
    public interface ISlotContainerProvider
    {
        ServiceContainer SlotServiceContainer { get; }
    }
}
