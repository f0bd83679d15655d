/*
 * One settable list of actions serves as both the bang and the collapse-fall action provider, so
 * both roles read and fill the same list.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel
{
    class FallActionListProvider : IBangActionProvider, ICollapseFallActionProvider
    {
        public List<AbstractAction> Actions { get; set; } = new List<AbstractAction>();
    }
}
