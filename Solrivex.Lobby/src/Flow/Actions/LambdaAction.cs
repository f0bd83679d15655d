/*
 * Adapts a delegate into a flow action: Execute runs the stored delegate synchronously on the
 * environment and returns an already completed task.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using System;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Flow.Actions
{
	public class LambdaAction : IFlowAction
	{
		private readonly Action<IExecutionEnvironment> _action;

		public LambdaAction(Action<IExecutionEnvironment> action)
		{
			_action = action;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			_action(environment);
			return Task.FromResult(VoidType.Value);
		}
	}
}
