/*
 * Exposes a settable list of actions for the bang step, so callers can swap the whole list or edit
 * it in place.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    public interface IBangActionProvider
    {
        List<AbstractAction> Actions { get; set; }
    }
}
