/*
 * Builds the action that turns on Game 144 falling wilds for a named free-spins type.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.FallingWIldsFeature
{
    public interface IGame144FallingWildsFeature
    {
        AbstractAction EnableFeature(string fsName);
    }
}
