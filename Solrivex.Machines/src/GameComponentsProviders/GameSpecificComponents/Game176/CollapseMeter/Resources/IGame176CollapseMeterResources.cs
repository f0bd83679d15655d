/*
 * Scene nodes for the Game176 collapse meter: a root, multiplier and chip holders looked up by
 * position, and fixed multiplier and free-spins nodes.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter.Resources
{
    public interface IGame176CollapseMeterResources
    {
        Node Root { get; }
        Node MultHolder(int position);
        Node ChipHolder(int position);
        Node Multiplier { get; }
        Node Multiplier2 { get; }
        Node FreeSpins { get; }
    }
}
