/*
 * Copies the active machine's id into the shared Gold Adventure service when the step runs, and
 * then names a fixed StartMachine step as the next action. Execute only writes the service
 * property; GetNextActionDescription builds the follow-up step from constants and reads no state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
    /// <summary>
    /// Remembers the machine the player left, then restarts machine 10096 to play the reward spins.
    /// </summary>
    [FlowAction("goldAdventureGame.reward")]
    public class GoldAdventureGameRewardAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IAppState _appState;

        public GoldAdventureGameRewardAction(IGoldAdventureGameService goldAdventureGameService, IAppState appState)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _appState = appState;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Empty string when no machine is active.
            _goldAdventureGameService.CompletedGameId = _appState.ActiveMachine != null
                ? _appState.ActiveMachine.Id
                : "";
        }

        public FlowActionDescription GetNextActionDescription()
        {
            // The follow-up is passed as plain data: step type StartMachine, no subtype, machine
            // id 10096, and a NeedRestart parameter set to true.
            return new FlowActionDescription("StartMachine", subType: null, id: "10096",
                pars: new Dictionary<string, object> {{"NeedRestart", true}});
        }
    }
}
