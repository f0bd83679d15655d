/*
 * Handles the sound switch when a bonus ends. If the response still carries free spins that have
 * not finished, the free-spins background track replaces the current one. Then, unless a
 * configuration provider turns this off, the background sound is chosen and played again.
 */
using Solrivex.Machines.Slots.GameComponents;
using Pulse.Actions;
using Pulse.Utils;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using System.Collections.Generic;
using reelengine.pcl;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    public class Game187BaseSlotSoundController : ReelsEngineSlotSoundController
    {
        public Game187BaseSlotSoundController(Pulse.ServiceContainer container, List<SlotSoundConfigEntry> configEntries)
            : base(container, configEntries)
        {
        }

        /// <summary>
        /// Runs the two checks in order. The second block can override the track chosen by the
        /// first.
        /// </summary>
        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // A FreeSpinsInfo whose Event is "finished" counts as no longer in free spins, so the
            // regular track is kept.
            if (currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Event != "finished" && _reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                PlayBackgroundSound();
            }

            // A missing provider takes the same path as a provider that asks for the background to
            // stop on bonus.
            if (_soundConfigurationProvider == null || _soundConfigurationProvider.StopBackgroundSoundOnBonus)
            {
                if (_reelSoundModel.BackgroundSpinSoundNode != null && !currentResponse.IsFreeSpins)
                {
                    _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                }
                // Plays whichever track is current at this point, whether or not it was reassigned
                // just above.
                PlayBackgroundSound();
            }
        }
    }
}
