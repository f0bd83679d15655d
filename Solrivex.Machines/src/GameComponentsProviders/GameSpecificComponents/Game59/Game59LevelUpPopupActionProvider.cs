/*
 * Moves the level-up unlock and bet update for spins whose response carries any of the four queen
 * special symbol groups. For those spins the base TryUnlockMachineAndUpdateBet is skipped. The
 * constructor appends TryUnlockMachineAndUpdateBetAfterScatter to the ShowBigWin enter action, so
 * the check runs after the big win instead. That deferred path returns a placeholder result while
 * a respin sequence is unfinished. Otherwise it calls the unlock handler and then resumes
 * background sound.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59LevelUpPopupActionProvider : LevelUpPopupActionProvider
    {
        public Game59LevelUpPopupActionProvider(ServiceContainer container)
            : base(container)
        {
            // The cast yields null for any other state machine type, and ShowBigWin is then left
            // unchanged.
            var game59StateMachine = _gameStateMachine as Game59GameStateMachine<ReelEngine.NetAPI.ISpinResponse>;
            if (game59StateMachine != null)
            {
                var action = game59StateMachine.ShowBigWin.EnterAction;
                // The existing enter action runs first, or a 30-unit empty interval if there is
                // none. The LazyAction builds the awaitable only when the sequence reaches it, so
                // it reads the response current at that moment.
                game59StateMachine.ShowBigWin.EnterAction = new SequenceAction(
                    action ?? new EmptyIntervalAction(30),
                    // ReSharper disable once AccessToModifiedClosure
                    new LazyAction(() => new ReelEngine.Actions.AwaitableAction(TryUnlockMachineAndUpdateBetAfterScatter()))
                    );
            }
        }

        protected override async Task<Solrivex.Common.Services.LevelUpResult> TryUnlockMachineAndUpdateBet()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x =>
                       x.Type == "queen_1" || x.Type == "queen_2" || x.Type == "queen_3" || x.Type == "queen_4"))
            {

                // Null means no level-up here. The queen case is handled after the big win
                // instead.
                return null;
            }
            return await base.TryUnlockMachineAndUpdateBet();
        }

        private async Task<Solrivex.Common.Services.LevelUpResult> TryUnlockMachineAndUpdateBetAfterScatter()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x =>
                                     x.Type == "queen_1" || x.Type == "queen_2" || x.Type == "queen_3" || x.Type == "queen_4"))
            {
                return null;
            }

            var respinSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
            // Example with Groups.Count 3: a respin that has not started, or RespinCounter 0 or 1,
            // returns a result with an empty Machine. Only counter 2 proceeds to the unlock.
            if (respinSpecGroup != null && (!respinSpecGroup.RespinStarted || (respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count - 1)))
                return new Solrivex.Common.Services.LevelUpResult(new Network.Api.Game.Dto.Machine());

            // The callback always updates bets. When it is not a notification, it also stops the
            // spin and background sounds. The third argument is true only when the response has
            // bets and the session reports a new max bet among them.
            var res= await _unlockMachinesHandler.TryUnlockMachine(_levelUpConfigurationStorage, isNotification =>
            {
                _betUpdateProvider.UpdateBets();

                if (!isNotification)
                {
                    _reelSoundModel.StartSpinSound.Stop("stop_sound");
                    if (_slotSoundController != null)
                    {
                        _slotSoundController.StopBackgroundSound();
                    }
                }
            }, _gameStateMachine.CurrentResponse.Bets != null && _gameStateMachine.CurrentResponse.Bets.Count > 0 &&
               _slotSession != null && _slotSession.CheckBetsForNewMaxBet(_gameStateMachine.CurrentResponse.Bets));
            // Background sound is restarted after the unlock attempt whatever its result.
            if (_slotSoundController != null)
            {
                _slotSoundController.PlayBackgroundSound();
            }
            return res;
        }
    }
}
