/*
 * Switches the background music to a respin track when a respin begins and back to the normal
 * music once it ends. The `_isRespinSoundActive` flag links the handlers. `OnBeginRespinEntered`
 * sets it. Whichever of `OnShortWinLinesExited` or `OnRegularSpinsEntered` next sees it set clears
 * it and restarts the background. The restart uses the free-spins track while an unfinished
 * free-spins session is running, and the regular track otherwise.
 */
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143
{
    public class Game143BaseSlotSoundController : BaseSlotSoundController
    {
        /// <summary>
        /// Set on every respin entry, even when no respin sound is configured. This means exactly
        /// one later handler restores the background music.
        /// </summary>
        private bool _isRespinSoundActive = false;
        
        public Game143BaseSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries) : base(container, configEntries)
        {
            
        }

        protected override void OnBeginRespinEntered(ISpinResponse stateMachineCurrentResponse, ISpinResponse stateMachinePreviousResponse)
        {
            _isRespinSoundActive = true;
            // Without a respin node the current background keeps playing. The flag stays set, so
            // the next exit handler still stops and restarts the background.
            if (_reelSoundModel.RespinSoundNode != null)
            {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.RespinSoundNode;
                PlayBackgroundSound();
            }
        }
        
        public override void OnShortWinLinesExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The base handling runs first; the music is restored only after it returns.
            base.OnShortWinLinesExited(currentResponse, previousResponse);
            
            if (_isRespinSoundActive)
            {
                
                _isRespinSoundActive = false;
                // Free-spins music needs all three: the current response is a free spin, its event
                // is not "finished", and a free-spins node exists. For example, the last free spin
                // with event "finished" falls through to the regular background.
                if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _reelSoundModel.FreeSpinsBackgroundSoundNode != null)
                {
                    StopBackgroundSound();
                    _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                    PlayBackgroundSound();
                }
                else
                {
                    StopBackgroundSound();
                    _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                    PlayBackgroundSound();
                }
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The background is restored before the base handler runs, rather than after it as in
            // `OnShortWinLinesExited`.
            if (_isRespinSoundActive)
            {
                _isRespinSoundActive = false;
                    
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                PlayBackgroundSound();
            }
            
            base.OnRegularSpinsEntered(currentResponse, previousResponse);
        }

        
    }
}
