/*
 * Flow action that starts the launch-parameter tracking operation and finishes when that
 * operation's task completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;

namespace Solrivex.Lobby.Flow.Actions
{
	[FlowAction("TrackLaunchParams")]
	public class TrackLaunchParamsAction : IFlowAction
	{
		public async Task Execute(IExecutionEnvironment environment)
		{
			// ConfigureAwait(false) lets the continuation resume without returning to the captured
			// context.
			await environment.Context.StartOperation<TrackLaunchParamsOperation>()
				.ConfigureAwait(continueOnCapturedContext: false);
		}
	}
}
