/*
 * Takes the finished challenge from the level-map service through GetAndClearFinishedChallenge
 * and, if there is one, waits for the reward operation that receives it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.FeaturePlugins.LevelMap.UI;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    [FlowAction("levelMap.rewardChallenge")]
    public class RewardLevelMapChallengeAction : IFlowAction
    {
        private readonly ILevelMapService _levelMapService;

        public RewardLevelMapChallengeAction(ILevelMapService levelMapService)
        {
            _levelMapService = levelMapService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var finishedChallenge = _levelMapService.GetAndClearFinishedChallenge();
            // When there is no finished challenge, the action returns without starting anything.
            if (finishedChallenge == null)
            {
                return;
            }

            await environment.Context
                .StartOperation<RewardLevelMapChallengeOperation>(finishedChallenge)
                .ConfigureAwait(false);
        }
    }
}
