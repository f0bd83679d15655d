/*
 * Builds the Game 143 action that moves a multiplier from a position to the HUD.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.CollectProvider
{
    public interface IGame143CollectProvider
    {
        AbstractAction CollectMultiplierToHud(int pos, double multiplier);
    }
}
