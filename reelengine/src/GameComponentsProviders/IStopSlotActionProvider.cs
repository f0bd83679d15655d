/*
 * Builds the stop action for a given spin mode.
 */
using AbstractAction = Pulse.Actions.AbstractAction;

namespace ReelEngine.GameComponentsProviders
{
    public interface IStopSlotActionProvider
    {
        AbstractAction GetStopSlotAction(SpinMode spinMode);
    }
}
