/*
 * Game160 prize collection with a regular step and a respin-end step; both read an ISpinResponse
 * and return an action.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.CollectController
{
    public interface IGame160CollectController
    {
        AbstractAction CollectPrizes(ISpinResponse response);

        AbstractAction CollectPrizesOnRespinEnd(ISpinResponse response);
    }
}
