/*
 * Runs the Facebook reward operation unless the lobby tutorial still has pending steps, and on
 * success asks the flow to continue with a VIP congratulation action.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.FbReward;
using Solrivex.Features.Login.Initialization;
using Solrivex.FeaturePlugins.GabyTutorial;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("fb_reward")]
    public class FbRewardAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IGabyTutorialManager _gabyTutorialManager;
        private FlowActionDescription _nextAction;

        public FbRewardAction(IGabyTutorialManager gabyTutorialManager)
        {
            _gabyTutorialManager = gabyTutorialManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if(_gabyTutorialManager.ShouldShowTutorial() && _gabyTutorialManager.GetUncompletedStepsForLocations(new [] { "lobby" }).Any())
            {
                return;           
            }
            var success = await environment.Context.StartOperation<FbRewardOperation, bool>().ConfigureAwait(false);
            // A failed or skipped reward leaves _nextAction null, so no follow-up action is
            // described.
            if (success) _nextAction = new FlowActionDescription("vip", "congrat");
        }

        /// <summary>
        /// Meaningful only after Execute; before it runs, or when the reward failed, this returns
        /// null.
        /// </summary>
        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
