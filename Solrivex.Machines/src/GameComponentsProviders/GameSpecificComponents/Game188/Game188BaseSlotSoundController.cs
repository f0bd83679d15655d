/*
 * Sound controller that can swap the background track to the free-spins one. If the model has no
 * free-spins background node, ToFreeSpins does nothing and the current track keeps playing.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    public class Game188BaseSlotSoundController : ReelsEngineSlotSoundController
    {
        public Game188BaseSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries) : base(container, configEntries)
        {
        }

        public void ToFreeSpins()
        {
            if (_reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {
                // The old track is stopped before _currentBackgroundSound is replaced, because
                // PlayBackgroundSound plays whatever that field holds.
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                PlayBackgroundSound();
            }
        }
    }
}
