/*
 * Drives the Game161 wild reel and its icons. Each visible step is returned as an action, while
 * UpdateExtraWilds and IsWildReelSpinFinished act or answer at once.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    public interface IGame161WildReelComponent
    {
        AbstractAction TransformWildReels(List<Game161TransformInfo> positions);

        AbstractAction SpinWildReel();

        AbstractAction StopWildReel();

        AbstractAction CollectWin(List<Game161TransformInfo> positions);

        AbstractAction TriggerFs(SpecialSymbolGroup fsGroup);

        AbstractAction AddExtraWilds(List<int> positions);

        void UpdateExtraWilds(List<int> positions, int reel);

        AbstractAction LockIcons(List<int> positions);

        AbstractAction UnlockIcons(List<int> positions);

        /// <summary>
        /// A synchronous check on the wild reel spin, kept apart from the actions that SpinWildReel
        /// and StopWildReel return.
        /// </summary>
        bool IsWildReelSpinFinished();
    }
}
