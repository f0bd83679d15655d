/*
 * Builds the Game 158 prize collection action from a spin response, with a separate action for
 * collection at the end of a respin.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    public interface IGame158CollectController
    {
        AbstractAction CollectPrizes(ISpinResponse response);
        
        AbstractAction CollectPrizesOnRespinEnd(ISpinResponse response);
    }
}
