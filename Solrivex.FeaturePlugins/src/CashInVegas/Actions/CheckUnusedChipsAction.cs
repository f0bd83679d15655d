/*
 * Decides whether the flow should go on to the map action because the player holds enough
 * uncollected progress. Execute runs a chain of early exits and sets the next action description
 * only when every check passes. The flow reads that description through GetNextActionDescription,
 * which returns null when no follow-up is wanted.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.CashInVegas.Actions
{
    [FlowAction("cash_in_vegas.check_unused_chips")]
    public class CheckUnusedChipsAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// This stays null unless Execute finds a reason to open the map. It is never reset, so it
        /// keeps its value if the same instance runs again.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public CheckUnusedChipsAction(ICashInVegasManager cashInVegasManager, IClientProperties clientProperties)
        {
            _cashInVegasManager = cashInVegasManager;
            _clientProperties = clientProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The check is off unless this client property is set to true.
            bool checkUnusedChipsEnabled = _clientProperties.Get<bool>("cash_in_vegas.сheckUnusedChipsEnabled", false);
            if (!checkUnusedChipsEnabled)
            {
                return;
            }

            var lobbyController = environment.Provide<ILobbyController>();
            // No prompt is given when the player came back to the lobby from the challenge itself.
            if (lobbyController.LastBackToLobbyGameResult != null && lobbyController.LastBackToLobbyGameResult.NavigateFromChallenge)
            {
                return;
            }

            if (!_cashInVegasManager.Enabled)
            {
                return;
            }

            var state = _cashInVegasManager.State;
            if (state == null)
            {
                return;
            }

            // A missing value counts as zero.
            double uncollectedProgress = state.UncollectedProgress.GetValueOrDefault();
            double mapProgress = state.MapProgress.GetValueOrDefault();
            // This counts how many whole steps the uncollected progress would add. Example: map
            // progress 3.6 plus uncollected 1.7 gives floor(5.3) - floor(3.6) = 5 - 3 = 2, which
            // meets the default threshold of 2.
            bool willProgressToSteps = Math.Floor(mapProgress + uncollectedProgress) - Math.Floor(mapProgress)
                                       >= _clientProperties.Get<int>("cash_in_vegas.unrewardedSteps", 2);
            // This check applies only on map index 2, once the total reaches 17. Example: 16.2 +
            // 0.9 = 17.1 qualifies, while 16.2 + 0.7 = 16.9 does not.
            bool willReceiveGrandPrize = state.MapIndex.GetValueOrDefault() == 2 && mapProgress + uncollectedProgress >= 17d;

            if (willProgressToSteps || willReceiveGrandPrize)
            {
                // Either condition alone is enough to route the flow to the map action.
                _nextActionDescription = new FlowActionDescription("cash_in_vegas.map");
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
