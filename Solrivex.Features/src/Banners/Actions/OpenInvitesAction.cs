/*
 * Flow action for "banners.open_invites". It opens invites through the lobby controller when the
 * environment provides one, does nothing otherwise, and in both cases returns an already-completed
 * task.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using System.Threading.Tasks;

namespace Solrivex.Features.Banners.Actions
{
	[FlowAction("banners.open_invites")]
	public class OpenInvitesAction : IFlowAction
	{
		public Task Execute(IExecutionEnvironment environment)
		{
			if (environment.Provides<ILobbyController>())
			{
				environment.Provide<ILobbyController>().OpenInvites();
			}
			return Task.FromResult<VoidType>(VoidType.Value);
		}
	}
}
