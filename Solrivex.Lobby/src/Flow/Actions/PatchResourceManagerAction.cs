/*
 * Flow action that stops the flow with a restart exception when a resource patch is pending, and
 * otherwise completes at once.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Lobby.Flow.Actions
{
	[FlowAction("PatchResourceManager")]
	public class PatchResourceManagerAction : IFlowAction
	{
		private readonly IPatchInfo _patchInfo;

		public PatchResourceManagerAction(IPatchInfo patchInfo)
		{
			_patchInfo = patchInfo;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			// Execute is not async, so the exception is thrown at the call itself rather than
			// returned inside a faulted task.
			if (_patchInfo.NeedApply)
			{
				throw new RestartNeededException("PatchingResourceManager");
			}

			return Task.FromResult(VoidType.Value);
		}
	}
}
