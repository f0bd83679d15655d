/*
 * Sends the player to the progressive jackpot. Inside a machine, it ends the game with a
 * lobby-return result. Otherwise it asks the environment's lobby controller, if one is provided,
 * to open the jackpot.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;

namespace Solrivex.Features.ProgressiveJackpot.Actions
{
	[FlowAction("open_progressive_jackpot_popup")]
	public class ProgressiveJackpotModeAction : IFlowAction
	{
		private readonly IAppState _appState;

		public ProgressiveJackpotModeAction(IAppState appState)
		{
			_appState = appState;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			if (_appState.ActiveMachine != null)
			{
				_appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.ProgressiveJackpot));
			}
			else if (environment.Provides<ILobbyController>())
			{
				environment.Provide<ILobbyController>().OpenProgressiveJackpot();
			}
		}
	}
}
