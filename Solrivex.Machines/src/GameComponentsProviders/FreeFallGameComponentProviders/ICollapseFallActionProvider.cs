/*
 * Mirrors the bang provider: a settable list of actions for the collapse-and-fall step that
 * callers can replace or edit.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    public interface ICollapseFallActionProvider
    {
        List<AbstractAction> Actions { get; set; }
    }
}
