/*
 * Selects the special symbol groups of type "SymbolPrice" from the current spin response. While a
 * collapse is in progress, it reads them from the current collapse step instead and keeps only the
 * groups whose first position lies among that step's positions.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Scripts
{
    internal class Game178SymbolPriceHelper
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// True only when the response carries collapse data and the counter is nonzero; a counter
        /// of 0 means the base response lists apply.
        /// </summary>
        private bool DuringCollapse =>
            _gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup data && data.CollapsingCounter != 0;


        public Game178SymbolPriceHelper(ServiceContainer serviceContainer)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public IEnumerable<SpecialSymbolGroup> GetNewSpecGroups()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (DuringCollapse)
            {
                var data = response.AdditionalData as InternalCollapsingSpecGroup;
                // The counter is one-based here. For example, a counter of 1 reads Groups[0].
                var currentRound = data.Groups[data.CollapsingCounter - 1];

                return currentRound.SpecialSymbolGroups == null
                    ? Enumerable.Empty<SpecialSymbolGroup>()
                    : currentRound.SpecialSymbolGroups.Where(group => group.Type == "SymbolPrice" && currentRound.Positions.Contains(group.FirstPosition));
            }

            return response.SpecialSymbolGroups == null
                ? Enumerable.Empty<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(group => group.Type == "SymbolPrice");
        }
    }
}
