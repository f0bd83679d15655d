/*
 * Checks whether the level-map service has an elapsed challenge to report, and if so queues the
 * "levelMap.map" action as the next step. Execute sets the field that GetNextActionDescription
 * returns, so it must run first; without an elapsed challenge the next action stays null.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.LevelMap.Services;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    [FlowAction("levelMap.challengeElapsed")]
    public class LevelMapChallengeElapsedAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly ILevelMapService _levelMapService;

        private FlowActionDescription _nextActionDescription;

        public LevelMapChallengeElapsedAction(
            ILevelMapService levelMapService)
        {
            _levelMapService = levelMapService;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // Only the presence of the challenge is checked here; the challenge itself is not
            // passed to the next action.
            if (_levelMapService.GetElapsedChallengeToNotify() != null)
            {
                _nextActionDescription = new FlowActionDescription("levelMap.map");
            }

            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
