/*
 * Flow action for open_side_bet that looks up a machine from the action's parameters and prepares
 * a StartMachine action to follow it. Execute sets the next description only when side bets are
 * enabled, the state lists allowed machines, a machineId is given and the lobby knows that
 * machine. After any early return, GetNextActionDescription gives null. The service decides from
 * the string-converted parameters whether the machine opens with the side bet.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common.Actions;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.SideBet.Actions
{
    [FlowAction("open_side_bet")]
    class SideBetPopupAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly ISideBetService _sideBetService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        /// <summary>
        /// Stays null until Execute passes all of its checks.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public SideBetPopupAction(FlowActionDescription flowActionDescription, ISideBetService sideBetService, ILobbyArenaHolder lobbyArenaHolder)
        {
            _flowActionDescription = flowActionDescription;
            _sideBetService = sideBetService;
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // A null state or a null machine list ends the action with no next step.
            if (!_sideBetService.Enabled || _sideBetService.State?.AllowedMachines == null)
            {
                return;
            }

            object machineId;
            if (_flowActionDescription.Params == null ||
                !_flowActionDescription.Params.TryGetValue("machineId", out machineId) ||
                machineId == null)
            {
                return;
            }

            Machine machine = _lobbyArenaHolder.GetMachineById(machineId.ToString());

            if (machine == null)
            {
                return;
            }

            // Each parameter value is turned into a string for the service check. When the check
            // agrees, the machine start gets InAppParams with open_side_bet set to true.
            var sideBetParams = _sideBetService.ShouldOpenSideBetFromInApp(_flowActionDescription.Params.ToDictionary(p => p.Key, p => p.Value.ToString())) ? new Dictionary<string, object>()
            {
                {
                    "InAppParams", new Dictionary<string, object>()
                    {
                        {"open_side_bet", true}
                    }
                }
            } : null;

            // The machine id is passed as a string. When the service declined, an empty dictionary
            // takes the place of the params, so they are never null.
            _nextActionDescription = new FlowActionDescription(
                "StartMachine",
                null,
                machineId.ToString(),
                sideBetParams ?? new Dictionary<string, object>());

        }
    }
}
