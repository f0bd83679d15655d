/*
 * Exposes the Game178 Node that holds the total win.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public interface ITotalWinHolderProvider
    {
        Node TotalWinHolder { get; }
    }
}
