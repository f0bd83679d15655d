/*
 * Creates and clears the Game168 sticky wild as actions; creation can skip its transition
 * animation.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.StickyWild
{
    public interface IGame168StickyWild
    {
        AbstractAction CreateStickyWild(bool needPlayTransitionAnimation);
        AbstractAction ClearStickyWild();
    }
}
