/*
 * Holds back the next round of a bonus game so it can be replayed later. ProcessResponse, given a
 * "BonusGame" response that names a next round, saves the response and that round, then marks the
 * response finished and clears its next round so the bonus ends there; any other response drops
 * what was saved. RestoreBonusFromAdditional later makes the saved round current, reopens the
 * response and sets it as the state machine's current bonus info.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public class Game147BonusSwitcher
    {
        private IBonusResponse _bonusResponse;
        private IBonusRound _bonusRound;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game147BonusSwitcher(ServiceContainer container) 
            => _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

        public void ProcessResponse(IBonusResponse bonusResponse)
        {

            if (bonusResponse.type != "BonusGame")
            {
                _bonusResponse = null;
                _bonusRound = null;
                return;
            }
            var currentRound = bonusResponse.currentRound;
            var nextRound = bonusResponse.nextRound;

            if (nextRound != null)
            {
                _bonusResponse = bonusResponse;
                _bonusRound = bonusResponse.nextRound;

                // The saved field refers to this same response object, so the restore later edits
                // it back in place.
                bonusResponse.BonusFinished = true;
                bonusResponse.nextRound = null;
            }
            else
            {
                _bonusResponse = null;
                _bonusRound = null;
            }
        }

        public bool HasSavedNextBonusRound() => _bonusResponse != null && _bonusRound != null;

        public void ResetSavedBonus()
        {
            _bonusRound = null;
            _bonusResponse = null;
        }

        public void RestoreBonusFromAdditional()
        {
            // Does nothing unless ProcessResponse saved a pair and no reset happened since.
            if(_bonusResponse != null && _bonusRound != null)
            {
                _bonusResponse.currentRound = _bonusRound;
                _bonusResponse.nextRound = null;
                _bonusResponse.BonusFinished = false;
                _gameStateMachine.CurrentResponse.BonusInfo = _bonusResponse;
            }
        }
    }
}
