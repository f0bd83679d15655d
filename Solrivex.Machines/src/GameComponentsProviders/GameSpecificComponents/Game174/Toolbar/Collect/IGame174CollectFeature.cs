/*
 * Collects one Game174Prize as an action; Reset acts at once. The interface is internal to the
 * toolbar.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Collect
{
    internal interface IGame174CollectFeature
    {
        AbstractAction CollectItem(Game174Prize prize);
        void Reset();
    }
}
