/*
 * Adjusts background sound around bonus rounds for game 118 on top of BaseSlotSoundController. On
 * bonus entry, only collect bonuses reach the base handling. On bonus exit, the code picks which
 * background node from the shared sound model to resume, then plays it.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    public class Game118BaseSlotSoundController : BaseSlotSoundController
    {
        public Game118BaseSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries) :
            base(container, configEntries)
        {
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Any other bonus type, or a non-bonus response, leaves sound untouched on entry;
            // BonusInfo is only read once IsBonus is true.
            if (currentResponse.IsBonus && currentResponse.BonusInfo.type=="collect")
            {
                base.OnBonusEntered(currentResponse, previousResponse);
            }
        }
        
        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // While free spins are still running, the free-spins background replaces the current
            // one, and the previous loop is stopped before the new one starts.
            if (currentResponse.FreeSpinsInfo != null &&
                currentResponse.FreeSpinsInfo.Event != "finished" &&
                _reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                PlayBackgroundSound();
            }

            // A missing configuration provider is treated as if background sound stops on bonus,
            // so playback resumes here in that case too.
            if (_soundConfigurationProvider == null || _soundConfigurationProvider.StopBackgroundSoundOnBonus)
            {
                if (_reelSoundModel.BackgroundSpinSoundNode != null && !currentResponse.IsFreeSpins)
                {
                    _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                }
                PlayBackgroundSound();
            }
        }
    }
}
