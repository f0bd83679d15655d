/*
 * Flow action bound to the IncrementLoginCounter token that bumps the Login trigger in the shared
 * UniversalTriggerCounter each time a flow runs it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.View;
using Solrivex.Features.Triggers.Services;
using Solrivex.Lobby.Common;
using Solrivex.Lobby.Services;
using Solrivex.Common.Services;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Lobby;
using Solrivex.Common.Notifications;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Flow.Actions
{
	[FlowAction(FlowConstants.Actions.IncrementLoginCounter)]
	public class IncrementLoginCounterAction : IFlowAction
	{
		private readonly UniversalTriggerCounter _triggerCounter;

		public IncrementLoginCounterAction(UniversalTriggerCounter triggerCounter)
		{
			_triggerCounter = triggerCounter;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			_triggerCounter.Increment(Trigger.Login);

			// Finishes synchronously and does not read the environment argument.
			return Task.FromResult(true);
		}
	}
}
