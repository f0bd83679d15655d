/*
 * Internal Game188 wild reel with a settable distance, position and final multiplier. It has hooks
 * for stopping, moving in a cycle, accelerating and the free-spins popup, and Remove acts at once.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    internal interface IWildReel
    {
        int MaxDistance { get; set; }

        int NextPosition { get; set; }

        int FinalMultiplier { get; set; }

        AbstractAction OnStop();

        AbstractAction MoveWildInCycle();

        AbstractAction OnAccelerate();

        AbstractAction OnBeginFreeSpinsPopup();

        void Remove();
    }
}
