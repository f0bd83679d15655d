/*
 * Builds the start action for a given spin mode.
 */
using AbstractAction = Pulse.Actions.AbstractAction;

namespace ReelEngine.GameComponentsProviders
{
    public interface ISpinActionProvider
    {
        AbstractAction GetStartSlotAction(SpinMode spinMode);
    }
}
