/*
 * Hooks that adjust a free-spins popup's scene node just before it is shown and again just before
 * it is closed.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins
{
    public interface IFreeSpinsPopupViewUpdater
    {
        void UpdateViewBeforeShowingPopup(Node view);

        void UpdateViewBeforeClosingPopup(Node view);
    }
}
