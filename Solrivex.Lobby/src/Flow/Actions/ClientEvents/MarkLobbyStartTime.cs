/*
 * Flow action that stores the current timestamp as the lobby start time in shared tracking state
 * and completes synchronously.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;

namespace Solrivex.Lobby.Flow.Actions.ClientEvents
{
	[FlowAction("MarkLobbyStartTime")]
	public class MarkLobbyStartTime : IFlowAction
	{
		public Task Execute(IExecutionEnvironment environment)
		{
			TrackEventUtil.StartLobbyTime = TrackEventUtil.GetTimeStamp();
			return Task.FromResult(VoidType.Value);
		}
	}
}
