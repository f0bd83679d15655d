/*
 * A flow action that calls IAppState.DeactivateGame synchronously and returns an already-completed
 * task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Common.Actions {
	[FlowAction("DeactivateGame")]
	public class DeactivateGameAction : IFlowAction {
		private readonly IAppState _appState;

		public DeactivateGameAction(IAppState appState) {
			_appState = appState;
		}

		public Task Execute(IExecutionEnvironment environment) {
			_appState.DeactivateGame();
			return Task.FromResult(true);
		}
	}
}
