/*
 * Game 150 collect actions that move multipliers, coins and jackpots from a position, the jackpot
 * kind given as an int type, plus an advance by id.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature
{
    public interface IGame150CollectFeature
    {
        AbstractAction CollectMultiplierToHud(int pos, double amount);
        
        AbstractAction CollectCoinsToHud(int pos, double amount);
        
        AbstractAction CollectJackpots(int pos, double amount, int type);
        
        AbstractAction CollectAdvance(int pos, int id);
    }
}
