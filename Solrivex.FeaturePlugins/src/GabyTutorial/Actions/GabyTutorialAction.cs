/*
 * Runs as the flow action registered under "gaby_tutorial_lobby_after". When the tutorial manager
 * says the tutorial should show and lobby steps remain, it starts a GabyTutorialOperation in the
 * flow's context and records the first action of the operation's result. The flow then reads that
 * record through GetNextActionDescription.
 */
using System.Linq;
using System.Threading.Tasks;

using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.View;

using Solrivex.FeaturePlugins.GabyTutorial.UI;

namespace Solrivex.FeaturePlugins.GabyTutorial.Actions
{
    [FlowAction("gaby_tutorial_lobby_after")]
    public class GabyTutorialAction: IFlowAction, INextActionDescriptionProvider
    {
        private readonly IGabyTutorialManager _gabyTutorialManager;
        private readonly INavigationStack _navigationStack;
        /// <summary>
        /// Stays null until an operation ends with a non-null result; a later Execute that returns
        /// early does not reset it, so the earlier value is still returned.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public GabyTutorialAction(IGabyTutorialManager gabyTutorialManager, INavigationStack navigationStack) 
        {
            _gabyTutorialManager = gabyTutorialManager;
            _navigationStack = navigationStack;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_gabyTutorialManager.ShouldShowTutorial())
                return;

            var uncompletedSteps = _gabyTutorialManager.GetUncompletedStepsForLocations("lobby");
            if (!uncompletedSteps.Any())
                return;

            // Back presses are ignored and the context is taken off the navigation stack before
            // the operation starts, so back handling does not reach this context while the
            // tutorial runs.
            environment.Context.BackKeyHandling = BackKeyHandlingStrategy.Ignore;
            _navigationStack.Unregister(environment.Context as IBackHandler);
            var tutorialOperation = environment.Context.InitOperation<GabyTutorialOperation>(uncompletedSteps);
            await environment.Context.StartOperation(tutorialOperation).ConfigureAwait(false);
            if (tutorialOperation.ResultTask.Result != null)
            {
                // Only the first action of the result is kept.
                _nextActionDescription = tutorialOperation.ResultTask.Result.Actions[0];
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
