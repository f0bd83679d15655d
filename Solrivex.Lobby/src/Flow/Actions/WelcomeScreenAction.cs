/*
 * Flow action that shows the welcome screen popup on a first login, unless the tutorial is due,
 * and waits for that popup operation to finish.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.WelcomeScreen;
using Solrivex.FeaturePlugins.GabyTutorial;

namespace Solrivex.Lobby.Flow.Actions
{
	[FlowAction("welcome_screen")]
	public class WelcomeScreenAction : IFlowAction
	{
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly IGabyTutorialManager _gabyTutorialManager;

		public WelcomeScreenAction(IAuthorizationHolder authorizationHolder, IGabyTutorialManager gabyTutorialManager)
		{
			_authorizationHolder = authorizationHolder;
			_gabyTutorialManager = gabyTutorialManager;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			await ShowWelcomeScreen(environment).ConfigureAwait(continueOnCapturedContext: false);
		}

		private async Task ShowWelcomeScreen(IExecutionEnvironment environment)
		{
			// When either condition fails, the method returns immediately without starting any
			// operation.
			if (_authorizationHolder.IsFirstLogin && !_gabyTutorialManager.ShouldShowTutorial())
				await environment.Context.StartOperation<WelcomeScreenPopupOperation>()
					.ConfigureAwait(continueOnCapturedContext: false);
		}
	}
}
