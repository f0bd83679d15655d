/*
 * Game169 sound controller that changes only what happens when the scatter feature ends; all other
 * sound handling is inherited from ReelsEngineSlotSoundController.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Machines.Slots.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
    public class Game169BaseSlotSoundController : ReelsEngineSlotSoundController
    {
        public Game169BaseSlotSoundController(ServiceContainer container,
            List<SlotSoundConfigEntry> configEntries) : base(container, configEntries)
        {
        }

        public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Both responses are ignored: the current background is stopped, the free-spins
            // background node is made current, and that node is played.
            StopBackgroundSound();
            _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
            PlayBackgroundSound();
        }
    }
}
