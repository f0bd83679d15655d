/*
 * On leaving the end of free spins, a game with a free-spins background node stops the background
 * sound and switches back to the regular background node before playing it.
 */
namespace Solrivex.Machines.Slots.GameComponents {
    using System.Collections.Generic;

    using Pulse;

    using ReelEngine.NetAPI;

    public class Game86ReelsEngineSlotSoundController : ReelsEngineSlotSoundController {
        public Game86ReelsEngineSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries) : base(container, configEntries) {
        }

        public override void OnEndOfFreeSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse) {
            // The base method is not called, so without a free-spins node this override does
            // nothing.
            if (_reelSoundModel.FreeSpinsBackgroundSoundNode != null) {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                PlayBackgroundSound();
            }
        }
    }
}
