/*
 * Flow action "init_tutorial_config", which reloads the tutorial configuration through
 * ITutorialManager. The method contains no await, so it always finishes synchronously.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Tutorial.UI.Action
{
    [FlowAction("init_tutorial_config")]
    public class InitTutorialConfigAction : IFlowAction
    {
        private readonly ITutorialManager _tutorialManager;

        public InitTutorialConfigAction(FlowContext flowContext, FlowActionDescription actionDescription, ITutorialManager tutorialManager)
        {
            _tutorialManager = tutorialManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            _tutorialManager.LoadTutorialConfig();
        }
    }
}
