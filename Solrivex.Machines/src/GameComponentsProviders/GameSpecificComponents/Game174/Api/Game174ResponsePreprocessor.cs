/*
 * Moves each spin's win out of the response's TotalWin and into a named SpecialSymbolGroup, just
 * before the WaitAccelerationComplete state runs its own entry action. The constructor reads the
 * game state machine and wraps that state's entry action. Free-spins responses whose event is not
 * "started" get special handling: their running free-spins total is reduced by the spin win, and
 * the pre-reduction total is stored under StoredTotalFS. Every other response stores its spin win
 * under StoredTotal. TotalWin ends at zero in both cases.
 */
using System.Collections.Generic;
using Pulse.Actions.Interval;
using Pulse;
using Pulse.Actions;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Api
{
    class Game174ResponsePreprocessor
    {
	    private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        public Game174ResponsePreprocessor(){}

        public Game174ResponsePreprocessor(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // The preprocessing goes first in the sequence, so the state's existing entry action
            // already sees the rewritten response.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
		        new FuncIntervalAction(PreprocessResponse, doActionOnEnd: true),
		        _gameStateMachine.WaitAccelerationComplete.EnterAction
	        );
        }

        private void PreprocessResponse()
        {
	        ISpinResponse response = _gameStateMachine.CurrentResponse;

	        // A free-spins response with event "started" takes the else branch, the same as a
	        // regular spin.
	        if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
	        {
	            var storedTotal = response.FreeSpinsInfo.TotalWin;
                // Example: FreeSpinsInfo.TotalWin 500 with TotalWin 120 leaves 380 and 0, and 500
                // is stored in the group.
                response.FreeSpinsInfo.TotalWin -= response.TotalWin;
                response.TotalWin = 0;
	            
                StoreActualValueToSpecialGroup("StoredTotalFS", storedTotal);
	        }
	        else
	        {
	            var storedTotal = response.TotalWin;
                response.TotalWin = 0;

                StoreActualValueToSpecialGroup("StoredTotal", storedTotal);
            }
        }

        /// <summary>
        /// Creates the group list when the response has none. It then appends, so each call adds
        /// one more group rather than replacing an earlier one.
        /// </summary>
        private void StoreActualValueToSpecialGroup(string groupName, double? value)
        {
	        var response = _gameStateMachine.CurrentResponse;
	        if (response.SpecialSymbolGroups == null)
		        response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
	        response.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
	        {
		        Type = groupName,
		        TotalJackPotWin = value
	        });
        }
    }
}
