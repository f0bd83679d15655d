/*
 * Builds the on-stop popup action from a spin response and one special symbol group. Close
 * dismisses the popup outside the action flow.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    public interface IGame140JackpotInterface
    {
        AbstractAction BuildOnStopPopupAction(ISpinResponse response, SpecialSymbolGroup specialSymbolGroup);
        void Close();
    }
}
