/*
 * Shows the piggy-bank full popup and, if the user confirms, queues the
 * "piggyBank.showPopupNoTutorial" action. GetNextActionDescription returns the value set by
 * Execute and stays null until then.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.LevelMap.UI;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    [FlowAction("piggyBank.fullPopup")]
    public class PiggyBankFullAction : IFlowAction, INextActionDescriptionProvider
    {
        private FlowActionDescription _nextActionDescription;

        public async Task Execute(IExecutionEnvironment environment)
        {
            var operation = await environment.Context
                .StartOperation<PiggyBankFullPopupOperation>()
                .ConfigureAwait(false);

            // A cancelled operation, or any result other than Ok, leaves no next action.
            if (operation.IsCompleted && operation.ResultTask.Result == OkCancelResult.Ok)
            {
                _nextActionDescription = new FlowActionDescription("piggyBank.showPopupNoTutorial");
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
