/*
 * A flow action that calls IAppState.ActivateGame synchronously and returns an already-completed
 * task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Common.Actions {
	[FlowAction("ActivateGame")]
	public class ActivateGameAction : IFlowAction {
		private readonly IAppState _appState;

		public ActivateGameAction(IAppState appState) {
			_appState = appState;
		}

		public Task Execute(IExecutionEnvironment environment) {
			_appState.ActivateGame();
			return Task.FromResult(true);
		}
	}
}
