/*
 * Flow action "show_back_to_lobby_tutorial". It starts the back-to-lobby tutorial flow only when
 * the execution environment provides a lobby controller, and otherwise does nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;

namespace Solrivex.Features.Tutorial.UI.Action
{
    [FlowAction("show_back_to_lobby_tutorial")]
    public class ShowBackToLobbyTutorialAction : IFlowAction
    {
        private readonly ITutorialManager _tutorialManager;
        private readonly FlowActionDescription _actionDescription;

        public ShowBackToLobbyTutorialAction(FlowContext flowContext, FlowActionDescription actionDescription, ITutorialManager tutorialManager)
        {
            _actionDescription = actionDescription;
            _tutorialManager = tutorialManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (environment.Provides<ILobbyController>())
            {
                if (!environment.Provide<ILobbyController>().IsInboxDisplayed)
                {
                    // The inbox step is skipped before the flow starts. The flow start then leaves
                    // it out instead of enqueuing it, so it never appears while the inbox is
                    // hidden.
                    _tutorialManager.SkipTutorialByName(TutorialName.InboxTutorial);
                }

                _tutorialManager.StartBackLobbyTutorialFlow();
            }
        }
    }
}
