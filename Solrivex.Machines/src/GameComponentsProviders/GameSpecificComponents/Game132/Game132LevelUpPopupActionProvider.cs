/*
 * Shows the level-up popup at most once per entry into the Accelerate state, and not while a
 * respin series is still running. The constructor chains a reset of the shown flag onto that
 * state's enter action. TryUnlockMachineAndUpdateBet checks the flag and the respin data, then
 * awaits the unlock handler, passing BeforePopUpAction along. Afterwards the HUD and background
 * sound are brought back, whether the call succeeds or throws.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Solrivex.Machines.Slots.Common.Popups;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
    public class Game132LevelUpPopupActionProvider : LevelUpPopupActionProvider
    {
        private readonly IHudCoordinator _hudCoordinator;
        private bool _onceShowed;
        
        public Game132LevelUpPopupActionProvider(ServiceContainer container) : base(container)
        {
            _onceShowed = false;
            _hudCoordinator = container.GetService<IHudCoordinator>();
            var action = _gameStateMachine.Accelerate.EnterAction;
            // Keeps any existing enter action and runs the reset after it, or after a 30-unit
            // empty interval when there is none. LazyAction builds the reset action only when the
            // sequence reaches it.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(action ?? new EmptyIntervalAction(30), new LazyAction(() => new FuncIntervalAction(() => _onceShowed = false)));
        }
        
        /// <summary>
        /// Disables the HUD, which TryUnlockMachineAndUpdateBet re-enables after the await, and
        /// refreshes bets. The spin and background sounds are stopped only for non-notification
        /// popups.
        /// </summary>
        private void BeforePopUpAction(bool isNotification)
        {
            _hudCoordinator.Disable();
            _betUpdateProvider.UpdateBets();
            if (!isNotification)
            {
                _reelSoundModel.StartSpinSound.Stop("stop_sound");
                if (_slotSoundController != null)
                {
                    _slotSoundController.StopBackgroundSound();
                }
            }
        }

        protected override async Task<LevelUpResult> TryUnlockMachineAndUpdateBet()
        {
            var respinSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // Skips with an empty-machine result when the popup was already shown, or when a
            // respin group exists and either has not started or is not on its last group. Example:
            // with 3 groups, counter 1 skips because 1 < 2, and counter 2 proceeds.
            if (_onceShowed || (respinSpecGroup != null && (!respinSpecGroup.RespinStarted || (respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count - 1))))
            {           
                return new LevelUpResult(new Machine());
            }
            try
            {
                var isHigherBetsAvailable = _gameStateMachine.CurrentResponse.Bets != null &&
                                            _gameStateMachine.CurrentResponse.Bets.Count > 0 &&
                                            _slotSession != null &&
                                            _slotSession.CheckBetsForNewMaxBet(_gameStateMachine.CurrentResponse.Bets);

                LevelUpResult res = await _unlockMachinesHandler.TryUnlockMachine(_levelUpConfigurationStorage,
                    BeforePopUpAction, isHigherBetsAvailable);
                _hudCoordinator.Enable();
                _slotSoundController?.PlayBackgroundSound();
                // Set only on success, so a failed attempt can be retried before the next
                // Accelerate entry.
                _onceShowed = true;
                return res;
            }
            catch (Exception e)
            {
                if (_analyticsService != null)
                {
                    _analyticsService.LogException(e);
                }
                // On exception the HUD and background sound are restored here as well.
                _hudCoordinator.Enable();
                _slotSoundController?.PlayBackgroundSound();
                return LevelUpResult.Empty;
            }
        }
    }
}
