/*
 * Parley progress starts through a returned action on win lines, or directly on bonus.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ParleyProgressActivatorProvider
{
    public interface IParleyProgressActivator
    {
        AbstractAction GetActivateParleyProgressOnWinLinesAction();
        void ActivateParleyProgressOnBonus();
    }
}
